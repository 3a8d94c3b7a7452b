/*
 * Holds two generic bases. SimLocationComponent shows a coloured editor marker while the world is
 * not running, can keep its object snapped to the ground, and removes the marker once started.
 * SpatialObjectManager<T> owns a list of plain controller objects. It creates them through Add,
 * forwards the component's start, frame and fixed-step ticks to each with the world's delta times,
 * and removes them through Destroy.
 */
using Game;
using Ixtarex.Engine;
using Ixtarex.Templates;
using TORBELIX.sim.Spatial;
using System.Collections.Generic;
using System.Linq;

namespace TORBELIX.sim
{
    public abstract class SimLocationComponent : Component
    {
        public bool SnapToGround { get; set; } = false;
        private GameObject visual;
        protected abstract Color32 EditorNodeColour { get; }
        protected abstract string EditorNodeTemplateString { get; }

        public override void OnEditorUpdate()
        {
            // All marker and snapping work is editor-only and stops once the world runs.
            if (!this.World.IsRunning)
            {
                // The field guards creation, so the marker is built once and then reused on every
                // editor update.
                if (visual == null)
                {
                    visual = this.GameObject.AddGameObjectFromFile(EditorNodeTemplateString);
                    visual.CanSave = false;
                    visual.Locked = true;
                    // Only the first material component found gets the colour, passed as its
                    // string form.
                    var material = visual.AllActiveComponents.OfType<MaterialComponent>().FirstOrDefault();
                    if (material != null)
                    {
                        material.SetPropertyValue("Diffuse", EditorNodeColour.ToString());
                    }
                }

                if (SnapToGround)
                {
                    // Snapping repeats on every editor update while SnapToGround is set, so a
                    // moved object is pulled back to the ground.
                    ICollisionHandler collisionProvider = (ICollisionHandler)this.World.GetPhysics();
                    if (collisionProvider != null)
                    {
                        if (collisionProvider.SnapCoordToGround(this.GameObject.WorldPosition, out Vector3 snapped))
                        {
                            this.GameObject.WorldPosition = snapped;
                            // Flags the snapped position as an overridden property value.
                            this.GameObject.SetPropertyOverriden("WorldPosition", true);
                        }
                    }
                }
            }
        }

        public override void OnStart()
        {
            DestroyVisual();
        }

        public void DestroyVisual()
        {
            if (visual != null)
            {
                visual.Destroy();
                visual = null;
            }
        }
    }

    public abstract class SpatialObjectManager<T> : Component where T : SpatialObjectController, new()
    {
        private List<T> objectList;
        public IEnumerable<T> ObjectList
        {
            get { return objectList; }
        }

        /// <summary>
        /// Being private, this constructor forces subclasses to use the one below, which creates
        /// the list.
        /// </summary>
        private SpatialObjectManager() { }
        public SpatialObjectManager(int MinSize)
        {
            objectList = new List<T>();
        }

        public override void OnStart()
        {
            base.OnStart();
            foreach (SpatialObjectController obj in objectList)
            {
                obj.OnStart();
            }
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // A foreach over a List throws if Add or Destroy changes the list during a tick.
            foreach (SpatialObjectController obj in objectList)
            {
                obj.OnUpdate(this.World.DeltaTime);
            }
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            foreach (SpatialObjectController obj in objectList)
            {
                obj.OnConstantUpdate(this.World.ConstantDeltaTime);
            }
        }

        public virtual T Add()
        {
            // Controllers added after OnStart has run never receive OnStart from this manager.
            T obj = new T();
            objectList.Add(obj);
            return obj;
        }

        public virtual void Destroy(T obj)
        {
            // The controller is torn down before removal. An object not in the list is still
            // destroyed, and the list stays unchanged.
            obj.Destroy();
            objectList.Remove(obj);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            objectList.Clear();
        }
    }
}
