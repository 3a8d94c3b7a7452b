/*
 * Wraps a native rigid physics actor as an engine component, where almost every property, force,
 * velocity, geometry and shape operation is a P/Invoke call that passes the component's native
 * Self pointer. The constructor creates the native object. OnCreate then builds the shape, applies
 * the contact offset and builds the actor, and ApplyPhysicsChanged repeats those three steps
 * whenever physics-relevant state or any property changes. Activation attaches the actor to a
 * physics scene and deactivation detaches it, while OnDestroy tears down scene membership, actor,
 * shape and geometry in that order. Each tick, a non-simulated body's game-object transform is
 * pushed into the actor, and after update a simulated body's pose is copied back before trigger
 * and contact callbacks run.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Ixtarex.Sequences;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// Abstract: a subclass must implement RecreateInternalShape, which OnCreate and
    /// ApplyPhysicsChanged both call before UpdateContactOffset and RecreateInternalRigidBody.
    /// </summary>
    [Component("Physics/RigidActor", true)]
    [Scriptable]
    public abstract class PhysicsRigidActorComponent : PhysicsActorComponent, IUngroupableComponent
    {
        /// <summary>
        /// Sent to every native force and torque call as its plain integer value (Force=0,
        /// Impulse=1, VelocityChange=2, Acceleration=3), so reordering or inserting members changes
        /// what the native side receives.
        /// </summary>
        public enum ForceMode
        {
            Force,
            Impulse,
            VelocityChange,
            Acceleration
        }

        /// <summary>
        /// Crosses the native boundary in both directions through Motion_private, so its integer
        /// values (Static=0 through AnimatedExclusively=3) must stay in this order; Static is the
        /// one case IsGroupMember can drop from the OnPhysicsUpdate group.
        /// </summary>
        public enum MotionType
        {
            Static,
            Dynamic,
            Kinematic,
            AnimatedExclusively
        }

        /// <summary>
        /// Signature of the trigger and contact callbacks handed to the native side; both component
        /// arguments arrive as raw native pointers, not managed references.
        /// </summary>
        public delegate void OnTouchFunction(IntPtr selfComponent, IntPtr otherComponent, TouchType type);

        [Category("Motion")]
        public MotionType Motion
        {
            get => Motion_private;
            set
            {
                // The native value is written before the two notifications, so anything reacting
                // to them, including IsGroupMember, already reads the new motion type through the
                // getter.
                Motion_private = value;

                // Raising the physics change leads, through ApplyPhysicsChanged in this class, to
                // rebuilding the shape and actor with the new motion type.
                RaisePhysicsChanged();
                RaiseGroupChanged();
            }
        }

        [Category("Motion")]
        public bool ForcePhysicsUpdateOnStatic
        {
            get => forcePhysicsUpdateOnStatic;
            set
            {
                forcePhysicsUpdateOnStatic = value;
                RaiseGroupChanged();
            }
        }

        /// <summary>
        /// Chooses the per-tick direction of transform sync: when false, OnPhysicsUpdate pushes the
        /// game object's transform into the actor; when true, OnPostUpdate copies the actor's pose
        /// back onto the game object.
        /// </summary>
        protected internal bool SimulatePhysics
        {
            get => SimulatePhysics_private;
            set
            {
                SimulatePhysics_private = value;
                RaisePhysicsChanged();
            }
        }

        /// <summary>
        /// Gravity, CCD and the two damping values are direct native pass-throughs with no
        /// notification or rebuild, unlike Motion and SimulatePhysics.
        /// </summary>
        protected internal bool EnableGravity
        {
            get => EnableGravity_private;
            set => EnableGravity_private = value;
        }

        protected internal bool EnableCCD
        {
            get => EnableCCD_private;
            set => EnableCCD_private = value;
        }

        /// <summary>
        /// The setter always passes overrideMass as true; the getter reads whatever mass the native
        /// actor currently reports.
        /// </summary>
        protected internal float Mass
        {
            get => GetMass_private();
            set => SetMass_private(value, true);
        }

        protected internal float LinearDamping
        {
            get => LinearDamping_private;
            set => LinearDamping_private = value;
        }

        protected internal float AngularDamping
        {
            get => AngularDamping_private;
            set => AngularDamping_private = value;
        }

        /// <summary>
        /// Read only when RecreateInternalRigidBody builds the actor, so a new value has effect
        /// only at the next rebuild; defaults to 1.
        /// </summary>
        protected float Density { get; set; } = 1;

        /// <summary>
        /// Virtual so a subclass can replace the native check; the base versions ask the native
        /// side each time.
        /// </summary>
        public virtual bool IsInternalDynamicRigidActorValid => HasDynamicRigidActor_private();
        public virtual bool IsInternalRigidActorValid => HasRigidActor_private();

        /// <summary>
        /// Raised through OnGroupMembershipChanged; RaiseGroupChanged always passes the group keyed
        /// by Component.OnPhysicsUpdate.
        /// </summary>
        public event Action<Component, ComponentGroup> GroupMembershipChanged;

        /// <summary>
        /// ConstructNative is virtual and runs here, so a subclass override executes before the
        /// subclass's own field initializers and constructor body; every native accessor depends on
        /// the Self pointer set up here.
        /// </summary>
        public PhysicsRigidActorComponent()
        {
            ConstructNative();
        }

        /// <summary>
        /// Reflection handle for Component.OnPhysicsUpdate, used by RaiseGroupChanged as the key to
        /// look up that method's component group in the World.
        /// </summary>
        private static readonly MethodInfo OnPhysicsUpdateGroup = typeof(Component).GetMethod("OnPhysicsUpdate");

        /// <summary>
        /// Last world transform sent to the native actor by OnPhysicsUpdate, compared each tick so
        /// an unchanged transform is not synced again.
        /// </summary>
        private Transform previousTransform;

        private bool forcePhysicsUpdateOnStatic;

        /// <summary>
        /// Setting the scene both records it and updates native membership: the actor is added to
        /// the scene only while Active and the value is non-null; in every other case it is removed
        /// from any scene.
        /// </summary>
        public PhysicsSceneComponent PhysicsSceneComponent
        {
            get => _sceneComponent;
            set
            {
                _sceneComponent = value;

                // Example: assigning a scene while inactive stores it but calls
                // RemoveScene_private; the later OnActivate reassigns the stored scene, and since
                // Active then holds, AddScene_private runs with that scene's native pointer.
                if (Active && _sceneComponent != null)
                    AddScene_private(((INativeReference)_sceneComponent).Self);
                else
                    RemoveScene_private();
            }
        }

        /// <summary>
        /// Backing field, kept separate from the property so OnActivate can fill it without
        /// triggering native calls twice.
        /// </summary>
        private PhysicsSceneComponent _sceneComponent;

        public override void OnActivate()
        {
            base.OnActivate();

            // Works once since default scene will always exist, but remain null if scene doesn't exist
            if (_sceneComponent == null)
            {
                _sceneComponent = World.GetPhysics()?.DefaultPhysicsSceneComponent;
            }

            // Reassigning through the property, even with an unchanged value, is what attaches the
            // native actor; the add happens only if Active already reads true at this point.
            PhysicsSceneComponent = _sceneComponent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            // Clearing the field as well as detaching means the next OnActivate falls back to the
            // World's default scene, not to a scene assigned earlier.
            PhysicsSceneComponent = null;
        }

        protected override void OnCreate()
        {
            // Order matches ApplyPhysicsChanged: the shape first, then the contact offset applied
            // to that shape, then the actor built from the current world transform and Density.
            base.OnCreate();
            RecreateInternalShape();
            UpdateContactOffset();
            RecreateInternalRigidBody();
        }

        protected override void OnDestroy()
        {
            // Teardown leaves the scene before the actor is destroyed, then removes shape and
            // geometry; base.OnDestroy runs after these calls, all of which still use Self.
            RemoveScene_private();
            DestroyRigidActor_private();
            DestroyShape_private();
            DestroyGeometry_private();

            base.OnDestroy();
        }

        /// <summary>
        /// Virtual: uses the game object's world transform at the moment of the call and the
        /// current Density, so a rebuild places the actor wherever the object is now.
        /// </summary>
        internal virtual void RecreateInternalRigidBody()
        {
            CreateRigidActor_private(GameObject.WorldTransform, Density);
        }

        /// <summary>
        /// Called by OnCreate and ApplyPhysicsChanged before the contact offset is set and the
        /// actor is rebuilt; subclasses have the geometry and shape helpers below available.
        /// </summary>
        internal abstract void RecreateInternalShape();

        public virtual bool IsGroupMember(ComponentGroup group)
        {
            // False is returned only when all three hold: not forced, Static, and the group keyed
            // by OnPhysicsUpdate. Example: a Kinematic body, a Static body with
            // ForcePhysicsUpdateOnStatic set, or a Static body asked about any other group all
            // return true.
            if (!forcePhysicsUpdateOnStatic && Motion == MotionType.Static && group.KeyObject as MethodInfo == typeof(Component).GetMethod("OnPhysicsUpdate"))
            {
                return false; // static rigid bodies don't need to update
            }

            return true;
        }

        // Call this whenever a property changes that affects whether something should be grouped
        private void RaiseGroupChanged()
        {
            // The group is looked up by the cached OnPhysicsUpdate method, so listeners are told
            // to reconsider membership in that one group only.
            OnGroupMembershipChanged(this, World.GetGroup(OnPhysicsUpdateGroup));
        }

        protected void OnGroupMembershipChanged(Component comp, ComponentGroup group)
        {
            // Null-conditional invoke: with no subscribers this does nothing.
            GroupMembershipChanged?.Invoke(comp, group);
        }

        protected override void ApplyPhysicsChanged(bool queue = false)
        {
            // The queue flag is only forwarded to the base; the shape, contact offset and actor
            // rebuild below runs immediately whatever its value.
            base.ApplyPhysicsChanged(queue);

            RecreateInternalShape();
            UpdateContactOffset();
            RecreateInternalRigidBody();
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Before creation the rebuild is skipped because OnCreate performs it; after creation
            // every property change, physics-related or not, triggers a full rebuild.
            if (Created)
            {
                ApplyPhysicsChanged();
            }
        }

        public override void OnPhysicsUpdate()
        {
            // Static bodies can be left out of the group keyed by this method (see IsGroupMember);
            // simulated bodies do nothing here because OnPostUpdate handles their transform.
            if (Active)
            {
                if (!SimulatePhysics)
                {
                    // Any difference in translation, rotation or scale triggers a sync. Example: a
                    // script moves the object one unit along X; translation differs, the new
                    // transform is sent once and recorded, and the next tick with no further
                    // movement skips the native call.
                    if (previousTransform.Translation != GameObject.WorldTransform.Translation || previousTransform.Rotation != GameObject.WorldTransform.Rotation || previousTransform.Scale != GameObject.WorldTransform.Scale)
                    {
                        SyncFromGameObjectKinematic_private(GameObject.WorldTransform);
                        // Recorded only after a sync, so previousTransform always holds the last
                        // transform actually sent.
                        previousTransform = GameObject.WorldTransform;
                    }
                }
            }
        }

        public override void OnPostUpdate()
        {
            if (Active)
            {
                // Only a simulated body's pose flows back; otherwise the game object keeps driving
                // the actor through OnPhysicsUpdate.
                if (SimulatePhysics)
                {
                    // The scale written back is the game object's LocalScale, not one read from
                    // the native actor, which replaces the scale in the returned pose.
                    var tScale = GameObject.LocalScale;
                    // The current world transform is passed as the seed, so it is what comes back
                    // if the native side writes nothing.
                    var localTransform = GetTransform_private(GameObject.WorldTransform);
                    localTransform.Scale = tScale;
                    GameObject.WorldTransform = localTransform;
                }
            }
            // Triggers and then contacts are dispatched on every call, outside the Active and
            // SimulatePhysics checks, so an inactive or non-simulated body still has its callbacks
            // run.
            RunTriggers();
            RunContacts();
        }

        protected internal bool IsSleeping => IsSleeping_private;

        /// <summary>
        /// These internal methods are thin forwards to the native wrappers; vectors go through as
        /// pointers to copies, and ForceMode is passed unchanged.
        /// </summary>
        internal void AddForce(Vector3 force, ForceMode mode)
        {
            AddForce_private(force, mode);
        }

        internal void ClearForce(ForceMode mode)
        {
            ClearForce_private(mode);
        }

        internal void AddTorque(Vector3 torque, ForceMode mode)
        {
            AddTorque_private(torque, mode);
        }

        internal void ClearTorque(ForceMode mode)
        {
            ClearTorque_private(mode);
        }

        /// <summary>
        /// autowake defaults to true for both velocity setters and is forwarded to the native call
        /// as a one-byte bool.
        /// </summary>
        internal void SetAngularVelocity(Vector3 angularVelocity, bool autowake = true)
        {
            SetAngularVelocity_private(angularVelocity, autowake);
        }

        internal Vector3 GetAngularVelocity()
        {
            return GetAngularVelocity_private();
        }

        internal void SetLinearVelocity(Vector3 linearVelocity, bool autowake = true)
        {
            SetLinearVelocity_private(linearVelocity, autowake);
        }

        internal Vector3 GetLinearVelocity()
        {
            return GetLinearVelocity_private();
        }

        internal void WakeUp()
        {
            WakeUp_private();
        }

        protected void UpdateContactOffset()
        {
            // Fallback used when the World has no physics object; otherwise the physics object's
            // DefaultContactOffset wins.
            var contactOffset = 0.02f;
            if (World.GetPhysics() != null)
            {
                contactOffset = World.GetPhysics().DefaultContactOffset;
            }

            // Applies to the shape that currently exists, which is why both OnCreate and
            // ApplyPhysicsChanged call this after RecreateInternalShape.
            SetShapeContactOffset_private(contactOffset);
        }

        protected override void ConstructNative()
        {
            // The freshly created native object becomes this component's Self, the pointer every
            // later native call in this class passes first.
            InitSelf(PhysicsRigidActorComponent_Construct(), true);
        }

        #region NativeInterop

        #region Constructors

        /// <summary>
        /// Every import uses the Cdecl convention with the same native library; changing a native
        /// signature means changing the matching declaration here.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr PhysicsRigidActorComponent_Construct();

        #endregion

        #region Properties

        /// <summary>
        /// UnmanagedType.U1 marshals the bool as a single byte instead of the default four-byte
        /// Win32 BOOL, so the native side must use a one-byte bool for each value marked this way.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool
            PhysicsRigidActorComponent_GetSimulatePhysics_private(IntPtr self);

        /// <summary>
        /// No managed cache: each read and write is a native call, so the value always reflects the
        /// actor as it is now.
        /// </summary>
        protected bool SimulatePhysics_private
        {
            get => PhysicsRigidActorComponent_GetSimulatePhysics_private(((INativeReference)this).Self);
            set => PhysicsRigidActorComponent_SetSimulatePhysics_private(((INativeReference)this).Self, value);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetSimulatePhysics_private(IntPtr self,
            [MarshalAs(UnmanagedType.U1)] bool inSimulatePhysics);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool
            PhysicsRigidActorComponent_GetEnableGravity_private(IntPtr self);

        protected bool EnableGravity_private
        {
            get => PhysicsRigidActorComponent_GetEnableGravity_private(((INativeReference)this).Self);
            set => PhysicsRigidActorComponent_SetEnableGravity_private(((INativeReference)this).Self, value);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetEnableGravity_private(IntPtr self,
            [MarshalAs(UnmanagedType.U1)] bool inEnableGravity);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool
            PhysicsRigidActorComponent_GetEnableCCD_private(IntPtr self);

        protected bool EnableCCD_private
        {
            get => PhysicsRigidActorComponent_GetEnableCCD_private(((INativeReference)this).Self);
            set => PhysicsRigidActorComponent_SetEnableCCD_private(((INativeReference)this).Self, value);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetEnableCCD_private(IntPtr self,
            [MarshalAs(UnmanagedType.U1)] bool inEnableCCD);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern float PhysicsRigidActorComponent_GetMass_private(IntPtr self);

        protected float GetMass_private()
        {
            return PhysicsRigidActorComponent_GetMass_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetMass_private(IntPtr self, float inMass,
            [MarshalAs(UnmanagedType.U1)] bool overrideMass);

        /// <summary>
        /// overrideMass is forwarded as given; the public Mass setter always sends true.
        /// </summary>
        protected void SetMass_private(float inMass, bool overrideMass)
        {
            PhysicsRigidActorComponent_SetMass_private(((INativeReference)this).Self, inMass, overrideMass);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern float
            PhysicsRigidActorComponent_GetLinearDamping_private(IntPtr self);

        /// <summary>
        /// Like the other damping and flag properties, a plain native get/set with no rebuild or
        /// notification.
        /// </summary>
        protected float LinearDamping_private
        {
            get => PhysicsRigidActorComponent_GetLinearDamping_private(((INativeReference)this).Self);
            set => PhysicsRigidActorComponent_SetLinearDamping_private(((INativeReference)this).Self, value);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetLinearDamping_private(IntPtr self,
            float inLinearDamping);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern float
            PhysicsRigidActorComponent_GetAngularDamping_private(IntPtr self);

        protected float AngularDamping_private
        {
            get => PhysicsRigidActorComponent_GetAngularDamping_private(((INativeReference)this).Self);
            set => PhysicsRigidActorComponent_SetAngularDamping_private(((INativeReference)this).Self, value);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetAngularDamping_private(IntPtr self,
            float inAngularDamping);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_ResetPhysicsToDefault_private(IntPtr self);

        /// <summary>
        /// The force vector is passed by pointer rather than by value.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_AddForce_private(IntPtr self, IntPtr force, ForceMode mode);

        protected void ResetPhysicsToDefault_private()
        {
            PhysicsRigidActorComponent_ResetPhysicsToDefault_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_ClearTorque_private(IntPtr self, ForceMode mode);

        protected unsafe void AddForce_private(Vector3 force, ForceMode mode)
        {
            // &force points at this method's own copy of the argument, which lives only until the
            // call returns, so the native side can read it during the call but must not keep the
            // pointer.
            PhysicsRigidActorComponent_AddForce_private(((INativeReference)this).Self, new IntPtr(&force), mode);
        }

        protected void ClearTorque_private(ForceMode mode)
        {
            PhysicsRigidActorComponent_ClearTorque_private(((INativeReference)this).Self, mode);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_AddTorque_private(IntPtr self, IntPtr torque, ForceMode mode);

        protected unsafe void AddTorque_private(Vector3 torque, ForceMode mode)
        {
            PhysicsRigidActorComponent_AddTorque_private(((INativeReference)this).Self, new IntPtr(&torque), mode);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_ClearForce_private(IntPtr self, ForceMode mode);

        protected void ClearForce_private(ForceMode mode)
        {
            PhysicsRigidActorComponent_ClearForce_private(((INativeReference)this).Self, mode);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetAngularVelocity_private(IntPtr self,
            IntPtr angularVelocity, [MarshalAs(UnmanagedType.U1)] bool autowake);

        protected unsafe void SetAngularVelocity_private(Vector3 angularVelocity, bool autowake)
        {
            PhysicsRigidActorComponent_SetAngularVelocity_private(((INativeReference)this).Self, new IntPtr(&angularVelocity), autowake);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_GetAngularVelocity_private(IntPtr self, IntPtr ret);

        /// <summary>
        /// Out-parameter pattern: native code writes the result through the pointer into a local
        /// that starts as the zero vector, and that local is returned.
        /// </summary>
        protected unsafe Vector3 GetAngularVelocity_private()
        {
            Vector3 value = new Vector3();
            PhysicsRigidActorComponent_GetAngularVelocity_private(((INativeReference)this).Self, new IntPtr(&value));
            return value;
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetLinearVelocity_private(IntPtr self,
            IntPtr linearVelocity, [MarshalAs(UnmanagedType.U1)] bool autowake);

        protected unsafe void SetLinearVelocity_private(Vector3 linearVelocity, bool autowake)
        {
            PhysicsRigidActorComponent_SetLinearVelocity_private(((INativeReference)this).Self, new IntPtr(&linearVelocity), autowake);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_GetLinearVelocity_private(IntPtr self, IntPtr ret);

        /// <summary>
        /// Same out-parameter pattern as GetAngularVelocity_private: a zero-initialised local
        /// filled through its address.
        /// </summary>
        protected unsafe Vector3 GetLinearVelocity_private()
        {
            Vector3 value = new Vector3();
            PhysicsRigidActorComponent_GetLinearVelocity_private(((INativeReference)this).Self, new IntPtr(&value));
            return value;
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void
            PhysicsRigidActorComponent_WakeUp_private(IntPtr self);

        protected void WakeUp_private()
        {
            PhysicsRigidActorComponent_WakeUp_private(((INativeReference)this).Self);
        }

        #region Triggers

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_GetIsTrigger_private(IntPtr self);

        /// <summary>
        /// A native-only flag with no managed mirror, exposed only to subclasses.
        /// </summary>
        protected bool IsTrigger_private
        {
            get => PhysicsRigidActorComponent_GetIsTrigger_private(((INativeReference)this).Self);
            set => PhysicsRigidActorComponent_SetIsTrigger_private(((INativeReference)this).Self, value);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetIsTrigger_private(IntPtr self,
            [MarshalAs(UnmanagedType.U1)] bool inIsTrigger);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void
            PhysicsRigidActorComponent_RunTriggers(IntPtr self);

        /// <summary>
        /// Public so it can be triggered directly; OnPostUpdate calls it each post-update before
        /// RunContacts.
        /// </summary>
        public void RunTriggers()
        {
            PhysicsRigidActorComponent_RunTriggers(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetOnTrigger_private(IntPtr self,
            OnTouchFunction onTrigger);

        /// <summary>
        /// The delegate is marshalled to a native function pointer; a caller must keep the delegate
        /// object referenced for as long as the native side may call it, because the marshalled
        /// pointer does not keep it alive.
        /// </summary>
        protected void SetOnTrigger_private(OnTouchFunction onTrigger)
        {
            PhysicsRigidActorComponent_SetOnTrigger_private(((INativeReference)this).Self, onTrigger);
        }

        #endregion

        #region Contacts

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void
            PhysicsRigidActorComponent_RunContacts(IntPtr self);

        /// <summary>
        /// Called by OnPostUpdate right after RunTriggers on every post-update.
        /// </summary>
        public void RunContacts()
        {
            PhysicsRigidActorComponent_RunContacts(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetOnContact_private(IntPtr self,
            OnTouchFunction onContact);

        /// <summary>
        /// Same delegate lifetime rule as SetOnTrigger_private: keep the delegate referenced while
        /// native code can invoke it.
        /// </summary>
        protected void SetOnContact_private(OnTouchFunction onContact)
        {
            PhysicsRigidActorComponent_SetOnContact_private(((INativeReference)this).Self, onContact);
        }

        #endregion

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void
            PhysicsRigidActorComponent_AddScene_private(IntPtr self, IntPtr scene);

        /// <summary>
        /// Takes the scene component's native Self pointer, as supplied by the
        /// PhysicsSceneComponent setter.
        /// </summary>
        protected void AddScene_private(IntPtr scene)
        {
            PhysicsRigidActorComponent_AddScene_private(((INativeReference)this).Self, scene);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_RemoveScene_private(IntPtr self);

        /// <summary>
        /// Called from the PhysicsSceneComponent setter whenever the scene is cleared or the
        /// component is inactive, and first in OnDestroy.
        /// </summary>
        protected void RemoveScene_private()
        {
            PhysicsRigidActorComponent_RemoveScene_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void
            PhysicsRigidActorComponent_CreateRigidActor_private(IntPtr self, IntPtr t, float density);

        /// <summary>
        /// The transform is passed by pointer to this method's own copy, together with the density
        /// used to build the actor.
        /// </summary>
        protected unsafe void CreateRigidActor_private(Transform t, float density)
        {
            PhysicsRigidActorComponent_CreateRigidActor_private(((INativeReference)this).Self, new IntPtr(&t), density);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_DestroyRigidActor_private(IntPtr self);

        protected void DestroyRigidActor_private()
        {
            PhysicsRigidActorComponent_DestroyRigidActor_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern MotionType PhysicsRigidActorComponent_GetMotion_private(IntPtr self);

        /// <summary>
        /// Read by the public Motion property and IsGroupMember; MotionType travels across the
        /// boundary as its integer value.
        /// </summary>
        protected MotionType Motion_private
        {
            get => PhysicsRigidActorComponent_GetMotion_private(((INativeReference)this).Self);
            set => PhysicsRigidActorComponent_SetMotion_private(((INativeReference)this).Self, value);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetMotion_private(IntPtr self, MotionType value);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SyncFromGameObjectKinematic_private(IntPtr self,
            IntPtr t);

        /// <summary>
        /// Used by OnPhysicsUpdate only for non-simulated bodies, and only when the game object's
        /// transform has changed.
        /// </summary>
        protected unsafe void SyncFromGameObjectKinematic_private(Transform t)
        {
            PhysicsRigidActorComponent_SyncFromGameObjectKinematic_private(((INativeReference)this).Self, new IntPtr(&t));
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_GetTransform_private(IntPtr self, IntPtr current, IntPtr ret);

        /// <summary>
        /// The native actor's pose, with current's scale; current itself when there is no actor.
        /// </summary>
        protected unsafe Transform GetTransform_private(Transform current)
        {
            // current and value are separate copies, so the native side can read one and write the
            // other without the two pointers aliasing.
            Transform value = current;
            PhysicsRigidActorComponent_GetTransform_private(((INativeReference)this).Self, new IntPtr(&current), new IntPtr(&value));
            return value;
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool
            PhysicsRigidActorComponent_GetIsSleeping_private(IntPtr self);

        /// <summary>
        /// Evaluated natively on each access; the protected internal IsSleeping forwards to this
        /// property.
        /// </summary>
        protected bool IsSleeping_private => PhysicsRigidActorComponent_GetIsSleeping_private(((INativeReference)this).Self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool
            PhysicsRigidActorComponent_HasRigidActor_private(IntPtr self);

        protected bool HasRigidActor_private()
        {
            return PhysicsRigidActorComponent_HasRigidActor_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool
            PhysicsRigidActorComponent_HasDynamicRigidActor_private(IntPtr self);

        protected bool HasDynamicRigidActor_private()
        {
            return PhysicsRigidActorComponent_HasDynamicRigidActor_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_CreateBoxGeometry_private(IntPtr self, IntPtr size);

        /// <summary>
        /// Geometry helpers only build native geometry; a shape is formed from it later through
        /// CreateShape_private or CreateCompoundShape_private.
        /// </summary>
        protected unsafe void CreateBoxGeometry_private(Vector3 size)
        {
            PhysicsRigidActorComponent_CreateBoxGeometry_private(((INativeReference)this).Self, new IntPtr(&size));
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_CreateSphereGeometry_private(IntPtr self,
            float radius);

        protected void CreateSphereGeometry_private(float radius)
        {
            PhysicsRigidActorComponent_CreateSphereGeometry_private(((INativeReference)this).Self, radius);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_CreateCapsuleGeometry_private(IntPtr self,
            float halfHeight, float radius);

        /// <summary>
        /// halfHeight and radius are forwarded in that order, matching the native parameter order.
        /// </summary>
        protected void CreateCapsuleGeometry_private(float halfHeight, float radius)
        {
            PhysicsRigidActorComponent_CreateCapsuleGeometry_private(((INativeReference)this).Self, halfHeight, radius);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_CreateTriangleMeshGeometry_private(IntPtr self,
            IntPtr vector3buf, int vector3count, IntPtr triangleIndices, int indiceCount);

        /// <summary>
        /// The caller owns both buffers, which must stay valid during the call; the counts give the
        /// number of vectors and indices, and the return value is the native success flag.
        /// </summary>
        protected bool CreateTriangleMeshGeometry_private(IntPtr vector3buf, int vector3count, IntPtr triangleIndices, int indiceCount)
        {
            return PhysicsRigidActorComponent_CreateTriangleMeshGeometry_private(((INativeReference)this).Self, vector3buf, vector3count, triangleIndices, indiceCount);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_CreateConvexMeshGeometry_private(IntPtr self,
            IntPtr vector3uf, int vector3count);

        /// <summary>
        /// Same ownership rule as the triangle mesh: the vector buffer and its count stay with the
        /// caller, and the native call reports success as a bool.
        /// </summary>
        protected bool CreateConvexMeshGeometry_private(IntPtr vector3uf, int vector3count)
        {
            return PhysicsRigidActorComponent_CreateConvexMeshGeometry_private(((INativeReference)this).Self, vector3uf, vector3count);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_LoadTriangleMeshGeometry_private(IntPtr self,
            IntPtr buffer, int bufferSize, IntPtr scale);

        /// <summary>
        /// Loads geometry from a caller-owned buffer of the given size; the scale is passed by
        /// pointer to this method's own copy.
        /// </summary>
        protected unsafe bool LoadTriangleMeshGeometry_private(IntPtr buffer, int bufferSize, Vector3 scale)
        {
            return PhysicsRigidActorComponent_LoadTriangleMeshGeometry_private(((INativeReference)this).Self, buffer, bufferSize, new IntPtr(&scale));
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_LoadConvexMeshGeometry_private(IntPtr self,
            IntPtr buffer, int bufferSize, IntPtr scale);

        protected unsafe bool LoadConvexMeshGeometry_private(IntPtr buffer, int bufferSize, Vector3 scale)
        {
            return PhysicsRigidActorComponent_LoadConvexMeshGeometry_private(((INativeReference)this).Self, buffer, bufferSize, new IntPtr(&scale));
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_LoadHeightFieldGeometry_private(IntPtr self,
            IntPtr buffer, int bufferSize, float gridXSpacing,
            float gridYSpacing, float heightScale);

        /// <summary>
        /// Grid spacing along the two axes and the height scale are forwarded as plain floats, in
        /// the same order as the native parameters.
        /// </summary>
        protected bool LoadHeightFieldGeometry_private(IntPtr buffer, int bufferSize, float gridXSpacing,
            float gridYSpacing, float heightScale)
        {
            return PhysicsRigidActorComponent_LoadHeightFieldGeometry_private(((INativeReference)this).Self, buffer, bufferSize, gridXSpacing, gridYSpacing, heightScale);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_DestroyGeometry_private(IntPtr self);

        protected void DestroyGeometry_private()
        {
            PhysicsRigidActorComponent_DestroyGeometry_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_CreateShape_private(IntPtr self,
            IntPtr center, IntPtr material);

        /// <summary>
        /// center is passed by pointer to a local copy and material as a native pointer; the bool
        /// result reports whether the native shape was created.
        /// </summary>
        protected unsafe bool CreateShape_private(Vector3 center, IntPtr material)
        {
            return PhysicsRigidActorComponent_CreateShape_private(((INativeReference)this).Self, new IntPtr(&center), material);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_CreateCompoundShape_private(IntPtr self,
            IntPtr colliders, int collidersCount);

        /// <summary>
        /// colliders is a caller-owned native buffer of collidersCount entries, read during the
        /// call.
        /// </summary>
        protected bool CreateCompoundShape_private(IntPtr colliders, int collidersCount)
        {
            return PhysicsRigidActorComponent_CreateCompoundShape_private(((INativeReference)this).Self, colliders, collidersCount);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_DestroyShape_private(IntPtr self);

        protected void DestroyShape_private()
        {
            PhysicsRigidActorComponent_DestroyShape_private(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsRigidActorComponent_HasShape(IntPtr self);

        /// <summary>
        /// Public query, useful for checking whether a subclass's RecreateInternalShape produced a
        /// shape before relying on it.
        /// </summary>
        public bool HasShape()
        {
            return PhysicsRigidActorComponent_HasShape(((INativeReference)this).Self);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsRigidActorComponent_SetShapeContactOffset_private(
            IntPtr self, float contactOffset);

        /// <summary>
        /// UpdateContactOffset calls this with either the World's default contact offset or the
        /// 0.02 fallback.
        /// </summary>
        protected void SetShapeContactOffset_private(float contactOffset)
        {
            PhysicsRigidActorComponent_SetShapeContactOffset_private(((INativeReference)this).Self, contactOffset);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern float PhysicsRigidActorComponent_GetShapeContactOffset_private(IntPtr self);

        /// <summary>
        /// Reads back the contact offset currently set on the native shape.
        /// </summary>
        protected float GetShapeContactOffset_private()
        {
            return PhysicsRigidActorComponent_GetShapeContactOffset_private(((INativeReference)this).Self);
        }

        #endregion

        #endregion
    }
}
