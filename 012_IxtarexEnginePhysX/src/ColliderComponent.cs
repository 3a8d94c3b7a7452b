using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// Base of the colliders: a rigid actor whose shape the subclass builds with a physics material.
    /// It is static, unless a RigidBodyComponent on its object makes it dynamic and takes over its
    /// motion settings. It raises the trigger and collision events of each step, and is what collision
    /// queries report.
    /// </summary>
    public abstract class ColliderComponent : PhysicsRigidActorComponent, ICollider
    {
        /// <summary>
        /// Kept referenced here while the native actor holds them.
        /// </summary>
        private OnTouchFunction onTrigger;
        private OnTouchFunction onContact;

        /// <summary>
        /// The touches the native callbacks report, raised once back from native code.
        /// </summary>
        private readonly List<(IntPtr other, TouchType type, bool trigger)> touches = new List<(IntPtr, TouchType, bool)>();

        private PhysicsMaterialComponent physicsMaterial;

        /// <summary>
        /// The material of the shape; the world's default material when none is set.
        /// </summary>
        [Category("Shape")]
        public PhysicsMaterialComponent PhysicsMaterial
        {
            get => physicsMaterial;
            set
            {
                if (physicsMaterial != value)
                {
                    physicsMaterial = value;
                    OnPhysicsChanged(false);
                }
            }
        }

        /// <summary>
        /// A trigger reports the shapes it overlaps and collides with none.
        /// </summary>
        [Category("Shape")]
        public bool IsTrigger
        {
            get => IsTrigger_private;
            set => IsTrigger_private = value;
        }

        /// <summary>
        /// The compound collider this one is part of, if any.
        /// </summary>
        public ColliderComponent AttachedTo { get; set; }

        public event EventHandler<PhysicsTouchEventArgs> OnCollisionEnter;
        public event EventHandler<PhysicsTouchEventArgs> OnCollisionExit;
        public event EventHandler<PhysicsTouchEventArgs> OnCollisionStay;
        public event EventHandler<PhysicsTouchEventArgs> OnTriggerEnter;
        public event EventHandler<PhysicsTouchEventArgs> OnTriggerExit;

        protected override void OnCreate()
        {
            base.OnCreate();
            onTrigger = (selfComponent, otherComponent, type) => touches.Add((otherComponent, type, true));
            onContact = (selfComponent, otherComponent, type) => touches.Add((otherComponent, type, false));
            SetOnTrigger_private(onTrigger);
            SetOnContact_private(onContact);

            World.AnyComponentAdded += World_AnyComponentAdded;
            World.AnyComponentRemoved += World_AnyComponentRemoved;
            Attach(GameObject.GetComponent<RigidBodyComponent>());
        }

        protected override void OnDestroy()
        {
            World.AnyComponentAdded -= World_AnyComponentAdded;
            World.AnyComponentRemoved -= World_AnyComponentRemoved;
            base.OnDestroy();
        }

        private void World_AnyComponentAdded(ComponentListItemArgs args)
        {
            var component = args.Component;
            if (component.GameObject == GameObject)
            {
                Attach(component as RigidBodyComponent);
            }
        }

        private void World_AnyComponentRemoved(ComponentListItemArgs args)
        {
            var component = args.Component;
            if (component is RigidBodyComponent body && body.AttachedTo == this)
            {
                body.AttachedTo = null;
                Motion = MotionType.Static;
            }
        }

        /// <summary>
        /// A rigid body makes the collider dynamic, then hands it its settings.
        /// </summary>
        private void Attach(RigidBodyComponent body)
        {
            if (body != null && body.AttachedTo == null)
            {
                Motion = MotionType.Dynamic;
                body.AttachedTo = this;
            }
        }

        public override void OnPostUpdate()
        {
            base.OnPostUpdate();
            var touched = touches.ToArray();
            touches.Clear();
            foreach (var (other, type, trigger) in touched)
            {
                Touched(other, type, trigger);
            }
        }

        private void Touched(IntPtr otherComponent, TouchType type, bool trigger)
        {
            var args = new PhysicsTouchEventArgs(World.GetPhysics()?.Find(otherComponent));
            EventHandler<PhysicsTouchEventArgs> handler;
            if (trigger)
            {
                handler = type == TouchType.Enter ? OnTriggerEnter : type == TouchType.Exit ? OnTriggerExit : null;
            }
            else
            {
                handler = type == TouchType.Enter ? OnCollisionEnter : type == TouchType.Exit ? OnCollisionExit : OnCollisionStay;
            }
            handler?.Invoke(this, args);
        }

        /// <summary>
        /// The shape's bounds in the object's space; each shape gives its own.
        /// </summary>
        protected virtual AxisBox3 LocalBounds => AxisBox3.FromPoint(Vector3.Zero);

        /// <summary>
        /// The world box around the shape: its local bounds' corners put in world space.
        /// </summary>
        public AxisBox3 GetWorldBounds()
        {
            var b = LocalBounds;
            var world = AxisBox3.Empty;
            for (int i = 0; i < 8; i++)
            {
                var corner = new Vector3((i & 1) == 0 ? b.MinEdge.X : b.MaxEdge.X, (i & 2) == 0 ? b.MinEdge.Y : b.MaxEdge.Y, (i & 4) == 0 ? b.MinEdge.Z : b.MaxEdge.Z);
                world = world.Add(GameObject.ObjectToWorld(corner));
            }
            return world;
        }

        public PhysicsMaterialComponent GetPhysicsMaterialComponent()
        {
            return PhysicsMaterial ?? World.GetPhysics()?.DefaultPhysicsMaterialComponent;
        }

        /// <summary>
        /// Puts the native actor where t says.
        /// </summary>
        internal void SyncFromGameObject(Transform t)
        {
            SyncFromGameObjectKinematic_private(t);
        }

        /// <summary>
        /// The first hit of this collider moved from where it is by distance along direction.
        /// Queries never hit triggers, so queryTriggerInteraction changes nothing.
        /// </summary>
        internal bool Sweep(Vector3 direction, out CollisionResult collisionResult, float distance, QueryTriggerInteraction queryTriggerInteraction)
        {
            collisionResult = ((ICollisionHandler)World.GetPhysics()).CollideClosestWithCollider(this, direction.Normalized * distance);
            return collisionResult.Collided;
        }

        /// <summary>
        /// As Sweep, from the transform from; the actor is put back where it was afterwards.
        /// </summary>
        internal bool SweepFrom(Vector3 direction, Transform from, out CollisionResult collisionResult, float distance, QueryTriggerInteraction queryTriggerInteraction)
        {
            var at = GetTransform_private(GameObject.WorldTransform);
            SyncFromGameObjectKinematic_private(from);
            bool hit = Sweep(direction, out collisionResult, distance, queryTriggerInteraction);
            SyncFromGameObjectKinematic_private(at);
            return hit;
        }
    }
}
