/*
 * A component that stays registered in the world's spatial partitioner while active and keeps it
 * informed of moves. OnCreate caches physics, the partitioner and a fresh instance ID before
 * activation uses them. Moving only through SetWorldPosition keeps the partitioner in step.
 */
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace TORBELIX.sim
{
    public abstract class SpatialObject : Component, ISpatial, ISimObject
    {
        public delegate void PositionUpdate(Vector3 pos, ISpatial obj);
        public event PositionUpdate OnPositionUpdate;
        public Vector3 WorldPosition => GameObject.WorldPosition;

        protected ICollisionHandler collisionProvider;
        protected SpatialPartitionBaseComponent spatialStructure;
        int instanceID;

        public void SetWorldPosition(Vector3 position)
        {
            if (spatialStructure != null)
            {
                // The partitioner is told the new position while the object still sits at the old
                // one; then the object moves and listeners are notified.
                spatialStructure.MoveSpatialObject(this, position);
            }
            GameObject.WorldPosition = position;
            OnPositionUpdate?.Invoke(position, this);
        }

        public override void OnActivate()
        {
            base.OnActivate();

            if (spatialStructure != null)
            {
                spatialStructure.AddSpatialObject(this);
            }
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            if (spatialStructure != null)
            {
                spatialStructure.RemoveSpatialObject(this);
            }
        }

        public int GetInstanceID() => instanceID;

        protected override void OnCreate()
        {
            base.OnCreate();
            collisionProvider = (ICollisionHandler)World.GetPhysics();
            spatialStructure = World.FindSpatialPartitioner();
            // Each created instance draws a new ID from the world's sim instance manager.
            instanceID = World.FindSimInstanceManager().GetNextInstanceID();
        }
    }
}
