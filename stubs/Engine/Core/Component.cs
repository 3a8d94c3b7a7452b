// Stand-in: the engine's component base. The engine calls its lifecycle: OnCreate when added,
// OnStart, OnPostStart and OnActivate on the next frame, then each frame OnUpdate,
// OnConstantUpdate and OnPostUpdate while active; OnDeactivate, OnStop and OnDestroy at the end.
using System;

namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        private bool enabled = true;

        public GameObject GameObject { get; internal set; }

        public World World
        {
            get { return GameObject?.World; }
        }

        public bool Created { get; private set; }
        public bool Started { get; private set; }
        public bool Active { get; private set; }
        public bool Destroyed { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                UpdateActivation();
            }
        }

        /// <summary>Enabled here and on every object up to the root.</summary>
        public bool ActiveInHierarchy
        {
            get { return enabled && !Destroyed && GameObject != null && GameObject.ActiveInHierarchy; }
        }

        protected virtual void OnCreate() { }
        public virtual void OnStart() { }
        public virtual void OnPostStart() { }
        public virtual void OnActivate() { }
        public virtual void OnUpdate() { }
        public virtual void OnConstantUpdate() { }
        public virtual void OnPostUpdate() { }
        public virtual void OnBeforeRender() { }
        public virtual void OnRender() { }
        public virtual void OnEditorUpdate() { }
        public virtual void OnDeactivate() { }
        public virtual void OnStop() { }
        protected virtual void OnDestroy() { }

        internal void Create()
        {
            Created = true;
            OnCreate();
        }

        internal void Start()
        {
            if (Started || Destroyed)
                return;
            Started = true;
            OnStart();
            OnPostStart();
            UpdateActivation();
        }

        /// <summary>Calls OnActivate or OnDeactivate where the active state has changed.</summary>
        internal void UpdateActivation()
        {
            if (!Started)
                return;
            bool active = ActiveInHierarchy;
            if (active == Active)
                return;
            Active = active;
            if (active)
                OnActivate();
            else
                OnDeactivate();
            StatusChanged(active);
        }

        internal void DestroyComponent()
        {
            if (Destroyed)
                return;
            if (Active)
            {
                Active = false;
                OnDeactivate();
                StatusChanged(false);
            }
            Destroyed = true;
            if (Started)
                OnStop();
            OnDestroy();
            CancelOnDestroy();
        }

        /// <summary>Removes this component from its object, running its end of life.</summary>
        public void Destroy()
        {
            GameObject?.RemoveComponent(this);
        }

        public override string ToString()
        {
            return GetType().Name + (GameObject != null ? " on " + GameObject.Name : "");
        }
    }
}
