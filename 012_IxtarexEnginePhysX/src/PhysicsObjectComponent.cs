using System;
using System.Runtime.InteropServices;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// Base of the components that wrap a native physics object (scenes, materials, actors). The
    /// subclass creates the native object in ConstructNative; the component registers with the
    /// world's physics so that native handles map back to it, and rebuilds its native side when a
    /// physics property changes.
    /// </summary>
    public abstract class PhysicsObjectComponent : Component, IDisposable, INativeReference
    {
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsObjectComponent_Destruct(IntPtr self);

        private string name;

        /// <summary>
        /// The object's name; the type's name until one is set.
        /// </summary>
        public string Name
        {
            get { return name ?? GetType().Name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// What the game attaches to the physics object, e.g. the component a collider stands for.
        /// </summary>
        public object UserData { get; set; }

        /// <summary>
        /// Raised when a property of the object changes.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Raised when a change rebuilds the native side.
        /// </summary>
        public event Action PhysicsChanged;

        /// <summary>
        /// Raised with this component when it is destroyed.
        /// </summary>
        public event Action<Component> Destroying;

        protected abstract void ConstructNative();

        protected virtual void OnPropertyChanged(string propertyName)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the native side once the component is created, and raises PhysicsChanged.
        /// </summary>
        protected void OnPhysicsChanged(bool queue = false)
        {
            if (Created)
            {
                ApplyPhysicsChanged(queue);
            }
            PhysicsChanged?.Invoke();
        }

        protected void RaisePhysicsChanged()
        {
            OnPhysicsChanged();
        }

        protected virtual void ApplyPhysicsChanged(bool queue = false)
        {
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            World.GetPhysics()?.Register(this);
        }

        protected override void OnDestroy()
        {
            Destroying?.Invoke(this);
            World.GetPhysics()?.Unregister(this);
            base.OnDestroy();
        }

        #region Native wrapper
        private IntPtr self;
        private bool autoDestroy = true;
        private bool disposed;

        IntPtr INativeReference.Self
        {
            get
            {
                if (self == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("Object " + GetType().Name + " is disposed.");
                }
                return self;
            }
        }

        protected void InitSelf(IntPtr _self, bool autoDestroy = true)
        {
            self = _self;
            this.autoDestroy = autoDestroy;
        }

        public void Dispose()
        {
            if (!disposed)
            {
                if (self != IntPtr.Zero && autoDestroy)
                {
                    PhysicsObjectComponent_Destruct(self);
                }
                self = IntPtr.Zero;
                disposed = true;
            }
        }
        #endregion
    }
}
