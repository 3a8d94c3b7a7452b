/*
 * Short-lived footprint effect. It is placed at a world position and turned 180 degrees in yaw.
 * Its lifetime comes from the database persist time for its footprint ID. Update counts down that
 * lifetime and reports expiry to the caller. Visibility spawns or destroys a VFX object raised
 * slightly above the ground.
 */
using Game;

namespace TORBELIX.sim
{
    using Ixtarex.Engine;

    public sealed class OrbFootprint : ISpatial, ISimObject, ISettableVisiblity
    {
        /// <summary>
        /// Lifts the effect 0.35 units on Y above the stored position.
        /// </summary>
        private static Vector3 HeightOffset = new Vector3(0.0f, 0.35f, 0.0f);

        private World World;
        private Vector3 worldPosition;
        private Quaternion worldOrientation;
        private DBGame.OrbFootprint.ID footprintID;

        private GameObject visualsRoot;
        private GameObject footprintGameObject;

        private Time lifetimeRemaining;
        private int instanceID;

        public Vector3 WorldPosition => worldPosition;
        public bool CanBeOccludedByTerrain => World.GetDatabaseGame().m_globalLineOfSightSettings.m_footsteps;
        public Vector3 FocalPoint => worldPosition;

        public bool IsVisible
        {
            get { return footprintGameObject != null; }
        }

        public int GetInstanceID() => instanceID;

        public OrbFootprint(World world, Vector3 worldPosition, Quaternion worldOrientation, DBGame.OrbFootprint.ID footprintID, GameObject visualsRoot)
        {
            World = world;

            this.worldPosition = worldPosition;
            this.worldOrientation = worldOrientation;
            this.worldOrientation *= Quaternion.FromYawPitch(Angle.FromDegrees(180.0f), Angle.Zero); // adjust so gear texture faces forward

            this.footprintID = footprintID;

            // Lifetime is read once here; later database changes do not affect it.
            lifetimeRemaining = Time.FromSeconds(World.GetDatabaseGame().Get(this.footprintID).m_footprintPersist);

            this.visualsRoot = visualsRoot;

            // Each footprint takes a fresh instance ID from the world's sim instance manager.
            instanceID = World.FindSimInstanceManager().GetNextInstanceID();
        }

        /// <summary>
        /// Expiry needs the remainder below zero; with a 2 s persist and 0.5 s steps, the fourth
        /// step leaves 0 (not expired) and the fifth leaves -0.5 (expired). The visual is not
        /// removed here.
        /// </summary>
        public void Update(Time delta, out bool isExpired)
        {
            lifetimeRemaining -= delta;
            isExpired = lifetimeRemaining.Milliseconds < 0.0f;
        }

        public void SetVisibility(bool visible)
        {
            if (visible)
            {
                SpawnVisual();
            }
            else
            {
                DespawnVisual();
            }
        }

        private void SpawnVisual()
        {
            if (IsVisible)
            {
                return;
            }

            var entity = World.GetDatabaseGame().Get(footprintID);
            // The effect definition is looked up on every spawn, not cached.
            footprintGameObject = World.SpawnVFX(visualsRoot, entity.m_footprintTemplate, worldPointGlobal: WorldPosition + HeightOffset, worldRotationGlobal: worldOrientation);
        }

        private void DespawnVisual()
        {
            if (IsVisible)
            {
                footprintGameObject.Destroy();
                footprintGameObject = null;
            }
        }
    }
}
