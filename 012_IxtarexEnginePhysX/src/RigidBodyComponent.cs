/*
 * Stores rigid-body settings in managed fields and mirrors each one to the attached
 * ColliderComponent whenever one exists, so values set before attaching take effect once a
 * collider is attached. Assigning AttachedTo re-runs each setter to push the stored values.
 * AttachedTo clears itself when the collider is removed from the hierarchy or destroyed. Force,
 * velocity and sweep calls forward to the collider; when none is attached they do nothing or
 * return zero or false.
 */
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX
{
    [Component("Physics/RigidBody", false)]
    public class RigidBodyComponent : Component
    {
        private ColliderComponent physicsActor;

        /// <summary>
        /// Setting null only drops the reference; values already pushed to the previous collider
        /// stay on it.
        /// </summary>
        protected internal ColliderComponent AttachedTo
        {
            get => physicsActor;
            set
            {
                physicsActor = value;
                if (physicsActor != null)
                {
                    // Sync the new native body without recomputing mass, but keep mass if the user
                    // has overridden it
                    IsKinematic = IsKinematic;
                    UseGravity = UseGravity;
                    EnableCCD = EnableCCD;
                    if (_wasMassOverridden)
                        Mass = _mass;
                    // Drag and AngularDrag push the stored damping values to the new collider.
                    Drag = Drag;
                    AngularDrag = AngularDrag;
                    // Capturing the collider in a local means the Destroying handler clears
                    // AttachedTo only if that same collider is still attached; after a
                    // reassignment, the handler does nothing.
                    var actor = physicsActor;
                    physicsActor.Destroying += (component) => { if (AttachedTo == actor) AttachedTo = null; };
                }
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // Removal from the hierarchy clears AttachedTo, just as destruction of the collider
            // does.
            GameObject.AnyChildComponentRemoved += GameObject_AnyChildComponentRemoved;
        }

        private void GameObject_AnyChildComponentRemoved(object sender, ComponentListItemArgs e)
        {
            if (e.Component == AttachedTo)
                AttachedTo = null;
        }

        /// <summary>
        /// Defaults to false, so IsKinematic reads true until it is set otherwise.
        /// </summary>
        private bool _simulatePhysics;
        private bool _enableGravity = true;
        private bool _enableCCD;
        /// <summary>
        /// Used for the collider only after Mass has been set, and returned by the getter when no
        /// collider is attached.
        /// </summary>
        private float _mass = 1.0f;
        private bool _wasMassOverridden;
        /// <summary>
        /// Default damping: 0.01 linear and 0.05 angular.
        /// </summary>
        private float _linearDamping = 0.01f;
        private float _angularDamping = 0.05f;

        /// <summary>
        /// Drives EnabledIf, so these properties can be edited only while a collider is attached.
        /// </summary>
        private bool isConnectedToCollider => physicsActor != null;

        [EnabledIf(nameof(isConnectedToCollider))]
        public bool IsKinematic
        {
            get => !_simulatePhysics;
            set
            {
                _simulatePhysics = !value;
                if (physicsActor != null)
                {
                    // When switching to simulated, the body is first synced to the GameObject's
                    // world transform, so simulation starts where the object is.
                    if (_simulatePhysics)
                        physicsActor.SyncFromGameObject(GameObject.WorldTransform);
                    physicsActor.SimulatePhysics = _simulatePhysics;
                }
            }
        }

        [EnabledIf(nameof(isConnectedToCollider))]
        public bool UseGravity
        {
            get => _enableGravity;
            set
            {
                _enableGravity = value;
                if (physicsActor != null)
                    physicsActor.EnableGravity = _enableGravity;
            }
        }

        [EnabledIf(nameof(isConnectedToCollider))]
        public bool EnableCCD
        {
            get => _enableCCD;
            set
            {
                _enableCCD = value;
                if (physicsActor != null)
                    physicsActor.EnableCCD = _enableCCD;
            }
        }

        [EnabledIf(nameof(isConnectedToCollider))]
        public float Mass
        {
            // Prefers the collider's value. Example: with a collider reporting 3 and _mass at 1,
            // the getter returns 3; with no collider, it returns 1.
            get => physicsActor?.Mass ?? _mass;
            set
            {
                // Any assignment marks the mass as overridden, so the value is reapplied to every
                // collider attached later.
                _wasMassOverridden = true;
                _mass = value;
                if (physicsActor != null)
                    physicsActor.Mass = _mass;
            }
        }

        [EnabledIf(nameof(isConnectedToCollider))]
        public float Drag
        {
            get => _linearDamping;
            set
            {
                _linearDamping = value;
                if (physicsActor != null)
                    physicsActor.LinearDamping = _linearDamping;
            }
        }

        [EnabledIf(nameof(isConnectedToCollider))]
        public float AngularDrag
        {
            get => _angularDamping;
            set
            {
                _angularDamping = value;
                if (physicsActor != null)
                    physicsActor.AngularDamping = _angularDamping;
            }
        }

        /// <summary>
        /// Reports true when no collider is attached, which treats a detached body as asleep.
        /// </summary>
        public bool IsSleeping => physicsActor == null || physicsActor.IsSleeping;

        public void AddForce(Vector3 force, PhysicsRigidActorComponent.ForceMode mode = PhysicsRigidActorComponent.ForceMode.Force)
            => AttachedTo?.AddForce(force, mode);

        public void ClearForce(PhysicsRigidActorComponent.ForceMode mode = PhysicsRigidActorComponent.ForceMode.Force)
            => AttachedTo?.ClearForce(mode);

        public void AddTorque(Vector3 torque, PhysicsRigidActorComponent.ForceMode mode = PhysicsRigidActorComponent.ForceMode.Force)
            => AttachedTo?.AddTorque(torque, mode);

        public void ClearTorque(PhysicsRigidActorComponent.ForceMode mode = PhysicsRigidActorComponent.ForceMode.Force)
            => AttachedTo?.ClearTorque(mode);

        public void SetAngularVelocity(Vector3 angularVelocity, bool autowake = true)
            => AttachedTo?.SetAngularVelocity(angularVelocity, autowake);

        /// <summary>
        /// Returns Vector3.Zero when detached, and so does GetLinearVelocity.
        /// </summary>
        public Vector3 GetAngularVelocity()
            => AttachedTo == null ? Vector3.Zero : AttachedTo.GetAngularVelocity();

        public void SetLinearVelocity(Vector3 linearVelocity, bool autowake = true)
            => AttachedTo?.SetLinearVelocity(linearVelocity, autowake);

        public Vector3 GetLinearVelocity()
            => AttachedTo == null ? Vector3.Zero : AttachedTo.GetLinearVelocity();

        public void WakeUp()
            => AttachedTo?.WakeUp();

        public bool Sweep(Vector3 direction, out CollisionResult collisionResult, float distance = float.MaxValue, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            // The out value is set before any return, so callers get CollisionResult.False when
            // nothing is attached.
            collisionResult = CollisionResult.False;
            if (AttachedTo == null)
                return false;
            // UseGlobal is resolved here from the world's QueriesHitTriggers, so the collider only
            // ever receives Collide or Ignore.
            if (queryTriggerInteraction == QueryTriggerInteraction.UseGlobal)
                queryTriggerInteraction = World.GetPhysics().QueriesHitTriggers ? QueryTriggerInteraction.Collide : QueryTriggerInteraction.Ignore;
            return AttachedTo.Sweep(direction, out collisionResult, distance, queryTriggerInteraction);
        }

        /// <summary>
        /// Same as Sweep, but the sweep starts from the given transform rather than the body's
        /// current pose.
        /// </summary>
        public bool SweepFrom(Vector3 direction, Transform from, out CollisionResult collisionResult, float distance = float.MaxValue, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            collisionResult = CollisionResult.False;
            if (AttachedTo == null)
                return false;
            if (queryTriggerInteraction == QueryTriggerInteraction.UseGlobal)
                queryTriggerInteraction = World.GetPhysics().QueriesHitTriggers ? QueryTriggerInteraction.Collide : QueryTriggerInteraction.Ignore;
            return AttachedTo.SweepFrom(direction, from, out collisionResult, distance, queryTriggerInteraction);
        }
    }
}
