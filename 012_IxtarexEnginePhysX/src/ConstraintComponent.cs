/*
 * Wraps a native physics constraint object in a scene component. The constructor creates the
 * native object, and every native call gets its handle through INativeReference.Self. The
 * component finds its own body as the ColliderComponent on its game object, and its parent body as
 * the first collider among the later entries of Parents. It caches both behind dirty flags.
 * Changes to those bodies, to the pivot or to subclass settings go through OnPhysicsChanged, which
 * rebuilds the joint through the overridable RecreateInternalConstraint when the body has a valid
 * dynamic actor and drops the joint otherwise. Break forces use float.MaxValue to mean
 * unbreakable, and Dispose releases the native object.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Ixtarex.Sequences;

namespace Ixtarex.Engine.PhysX {
    /// <summary>
    /// Subclasses override RecreateInternalConstraint, call the base sync first, then call one of
    /// the protected Create*_private helpers. The native object exists from construction until
    /// Dispose, and is independent of the joint that OnCreate, OnPhysicsChanged and OnDestroy build
    /// and remove.
    /// </summary>
    [Scriptable]
    public abstract class ConstraintComponent : Component, IDisposable, INativeReference {
        /// <summary>
        /// Frees the native object. Only CloseHandle calls it, and it zeroes self right after.
        /// </summary>
        [DllImport ("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_Destruct(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_SetPhysicComponent_private(IntPtr self, IntPtr physics);
        /// <summary>
        /// Passes a native physics handle to the constraint. Like every wrapper here, it throws
        /// ObjectDisposedException through Self once the handle has been closed.
        /// </summary>
        protected void SetPhysicComponent_private(IntPtr physics)
        {
            ConstraintComponent_SetPhysicComponent_private(((INativeReference)this).Self, physics);
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ConstraintComponent_Construct();
        /// <summary>
        /// Runs from the base constructor, so an override runs before the derived constructor body
        /// and cannot rely on fields that body sets. Passing true makes CloseHandle destroy the
        /// native object on dispose.
        /// </summary>
        protected virtual void ConstructNative()
        {
            InitSelf(ConstraintComponent_Construct(), true);
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_DestroyConstraint_private(IntPtr self);
        /// <summary>
        /// Removes the native joint but leaves self valid, so OnPhysicsChanged can later rebuild it
        /// through the same handle.
        /// </summary>
        protected void DestroyConstraint_private()
        {
            ConstraintComponent_DestroyConstraint_private(((INativeReference)this).Self);
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool ConstraintComponent_HasConstraint_private(IntPtr self);
        /// <summary>
        /// The native bool comes back as a single byte, which matches the U1 marshalling on the
        /// import.
        /// </summary>
        protected bool HasConstraint_private()
        {
            return ConstraintComponent_HasConstraint_private(((INativeReference)this).Self);
        }


        [DllImport ("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_SetActive_private(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool value);
        protected void SetActive_private([MarshalAs (UnmanagedType.U1)] bool value)
        {
            ConstraintComponent_SetActive_private (((INativeReference)this).Self, value);
        }



        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreateSphericalJoint_private(IntPtr self, IntPtr body, IntPtr parentBody, IntPtr offset, IntPtr transform, IntPtr coneConstraintData);
        /// <summary>
        /// offset, transform and coneConstraintData are by-value copies on this method's stack. The
        /// pointers passed are therefore valid only for the duration of the native call.
        /// </summary>
        protected unsafe void CreateSphericalJoint_private(IntPtr body, IntPtr parentBody, Vector3 offset, Transform transform, ConeConstraintData coneConstraintData)
        {
            ConstraintComponent_CreateSphericalJoint_private(((INativeReference)this).Self, body, parentBody, new IntPtr(&offset), new IntPtr(&transform), new IntPtr(&coneConstraintData));
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreateFixedConstraint_private(IntPtr self, IntPtr body, IntPtr parentBody, IntPtr offset, IntPtr transform);
        /// <summary>
        /// Uses the same pointer-to-parameter pattern, and passes the game object's transform by
        /// address.
        /// </summary>
        protected unsafe void CreateFixedConstraint_private(IntPtr body, IntPtr parentBody, Vector3 offset, Transform transform)
        {
            ConstraintComponent_CreateFixedConstraint_private(((INativeReference)this).Self, body, parentBody, new IntPtr(&offset), new IntPtr(&transform));
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreateStiffSpringConstraint_private(IntPtr self, IntPtr body, IntPtr parentBody, IntPtr pivot, IntPtr parentPivot);
        /// <summary>
        /// Both pivots are passed by address to the method's own copies, so they are valid only
        /// during the call.
        /// </summary>
        protected unsafe void CreateStiffSpringConstraint_private(IntPtr body, IntPtr parentBody, Vector3 pivot, Vector3 parentPivot)
        {
            ConstraintComponent_CreateStiffSpringConstraint_private(((INativeReference)this).Self, body, parentBody, new IntPtr(&pivot), new IntPtr(&parentPivot));
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreateHingeConstraint_private(IntPtr self, IntPtr body, IntPtr parentBody, IntPtr pivot, IntPtr axis);


        protected unsafe void CreateHingeConstraint_private(IntPtr body, IntPtr parentBody, Vector3 pivot, Vector3 axis)
        {
            // pivot and axis are expected in the body's local space. HingeJointComponent passes
            // its local Pivot and Axis.
            ConstraintComponent_CreateHingeConstraint_private(((INativeReference)this).Self, body, parentBody, new IntPtr(&pivot), new IntPtr(&axis));
        }



        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreateLimitedHingeConstraint_private(IntPtr self, IntPtr body, IntPtr parentBody, IntPtr pivot, IntPtr axis, float minAngularLimit, float maxAngularLimit);
        protected unsafe void CreateLimitedHingeConstraint_private(IntPtr body, IntPtr parentBody, Vector3 pivot, Vector3 axis, float minAngularLimit, float maxAngularLimit)
        {
            // The angular limits are passed as plain floats, unchanged from what the caller gives.
            ConstraintComponent_CreateLimitedHingeConstraint_private(((INativeReference)this).Self, body, parentBody, new IntPtr(&pivot), new IntPtr(&axis), minAngularLimit, maxAngularLimit);
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreatePrismaticConstraint_private(IntPtr self, IntPtr body, IntPtr parentBody, IntPtr pivot, IntPtr axis, float minLinearLimit, float maxLinearLimit, [MarshalAs(UnmanagedType.U1)] bool lockRotation);
        protected unsafe void CreatePrismaticConstraint_private(IntPtr body, IntPtr parentBody, Vector3 pivot, Vector3 axis, float minLinearLimit, float maxLinearLimit, [MarshalAs(UnmanagedType.U1)] bool lockRotation)
        {
            // lockRotation crosses as a one-byte bool, like the parameter on the import.
            ConstraintComponent_CreatePrismaticConstraint_private(((INativeReference)this).Self, body, parentBody, new IntPtr(&pivot), new IntPtr(&axis), minLinearLimit, maxLinearLimit, lockRotation);
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreateRagdollConstraint_private(IntPtr self, IntPtr body, IntPtr parentBody, IntPtr dataPtr);
        /// <summary>
        /// Passes dataPtr through untouched, so the caller owns that memory and must keep it valid
        /// until the call returns.
        /// </summary>
        protected void CreateRagdollConstraint_private(IntPtr body, IntPtr parentBody, IntPtr dataPtr)
        {
            ConstraintComponent_CreateRagdollConstraint_private(((INativeReference)this).Self, body, parentBody, dataPtr);
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_CreateAndAddD6Joint(
            IntPtr self, IntPtr body, IntPtr parentBody, IntPtr offset, IntPtr linearConstraintData,
            IntPtr constConstraintData, IntPtr twistConstraintData
         );
        /// <summary>
        /// Unlike the other creators, this one is public. Each struct is copied and passed by
        /// address, so the field order of LinearConstraintData, ConeConstraintData and
        /// TwistConstraintData decides what the native side reads.
        /// </summary>
        public unsafe void CreateAndAddD6Joint(
            IntPtr body, IntPtr parentBody, Vector3 offset, LinearConstraintData linearConstraintData,
            ConeConstraintData constConstraintData, TwistConstraintData twistConstraintData
         )
        {
            ConstraintComponent_CreateAndAddD6Joint(((INativeReference)this).Self, body, parentBody, new IntPtr(&offset), new IntPtr(&linearConstraintData), new IntPtr(&constConstraintData), new IntPtr(&twistConstraintData));
        }


        /// <summary>
        /// Cached collider of this game object. Read it through Body so that a pending refresh runs
        /// first.
        /// </summary>
        ColliderComponent body = null;
        /// <summary>
        /// Refreshes lazily while bodyDirty is set. A plain read can therefore call
        /// OnPhysicsChanged and rebuild the joint as a side effect.
        /// </summary>
        public ColliderComponent Body
        {
            get
            {
                if (bodyDirty)
                {
                    UpdateBodyConnections();
                }
                return body;
            }
        }
        /// <summary>
        /// Casts Body to INativeReference, so it needs a non-null Body. In this file
        /// RecreateInternalConstraint is only reached after a null check on body.
        /// </summary>
        protected IntPtr bodyHandle
        {
            get { return ((INativeReference)Body).Self; }
        }


        ColliderComponent parentBody = null;
        public ColliderComponent ParentBody
        {
            get
            {
                if (parentBodyDirty)
                {
                    UpdateBodyConnections();
                }
                return parentBody;
            }
        }
        protected IntPtr parentBodyHandle
        {
            // Gives IntPtr.Zero when no parent body is found, and constraints are then still
            // created with that zero parent handle.
            get { return (ParentBody != null) ? ((INativeReference)ParentBody).Self : IntPtr.Zero; }
        }

        /// <summary>
        /// Both flags start true, so the first read of Body or ParentBody performs the lookup.
        /// </summary>
        bool bodyDirty = true;
        bool parentBodyDirty = true;
        /// <summary>
        /// Re-resolves only the dirty sides and clears their flags. It calls OnPhysicsChanged once
        /// if either reference actually changed. Example: the body is unchanged but a new parent
        /// collider is found, so modified becomes true and there is exactly one rebuild.
        /// </summary>
        private void UpdateBodyConnections()
        {
            bool modified = false;
            if (bodyDirty)
            {
                var newBody = GameObject.GetComponent<ColliderComponent>();
                if (body != newBody)
                {
                    body = newBody;
                    modified = true;
                }
                bodyDirty = false;
            }

            if (parentBodyDirty)
            {
                var parents = Parents.Skip(1);
                foreach(var parent in parents)
                {
                    if(parent != null)
                    {
                        parent.GetComponent<ColliderComponent>();
                    }
                }


                // Skips the first entry of Parents and takes the first later entry whose
                // GetComponent returns a collider. The result is null when none has one.
                var newParentBody = Parents.Skip(1).Select(go => go.GetComponent<ColliderComponent>()).FirstOrDefault(c => c != null);
                if (parentBody != newParentBody)
                {
                    parentBody = newParentBody;
                    modified = true;
                }
                parentBodyDirty = false;
            }

            if (modified)
            {
                OnPhysicsChanged();
            }
        }


        public event EventHandler<JointBreakEventArgs> OnJointBreak;

        /// <summary>
        /// Builds the event args from the reported force. It is internal, so only code in this
        /// assembly can raise the event.
        /// </summary>
        internal void FireJointBreak(float breakForce)
        {
            OnJointBreak?.Invoke(this, new JointBreakEventArgs { BreakForce = breakForce });
        }


        /// <summary>
        /// Reads and writes the native flag directly, with no managed copy. A read always reflects
        /// native state.
        /// </summary>
        [Category("Behavior")]
        public bool EnableCollision
        {
            set { EnableCollision_private = value; }
            get { return EnableCollision_private; }
        }

        /// <summary>
        /// An inverted view of the native DisablePreprocessing flag: setting true stores false, and
        /// the getter negates it back.
        /// </summary>
        [Category("Behavior")]
        public bool EnablePreprocessing
        {
            set { DisablePreprocessing_private = !value; }
            get { return !DisablePreprocessing_private; }
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_SetBreakForce(IntPtr self, float linear, float angular);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern float ConstraintComponent_GetLinearBreakForce(IntPtr self);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern float ConstraintComponent_GetAngularBreakForce(IntPtr self);

        /// <summary>
        /// float.MaxValue is the unbreakable sentinel. Both forces are always written together,
        /// with the angular side rebuilt from AngularBreakable and AngularBreakThreshold. Turning
        /// this on installs a default of 300. Example: angular is 500 and linear is MaxValue, so
        /// the call is SetBreakForce(300, 500).
        /// </summary>
        [Category("Breaks")]
        public bool LinearBreakable
        {
            get
            {
                return (GetLinearBreakForce() != float.MaxValue);
            }
            set
            {
                if((GetLinearBreakForce() != float.MaxValue) != value)
                {
                    if (value)
                    {
                        SetBreakForce(300.0f, AngularBreakable ? AngularBreakThreshold : float.MaxValue);
                    }
                    else
                    {
                        SetBreakForce(float.MaxValue, AngularBreakable ? AngularBreakThreshold : float.MaxValue);
                    }
                }
                else
                {
                    // When the requested state already matches, the current linear force is
                    // kept.
                    SetBreakForce(GetLinearBreakForce(), AngularBreakable ? AngularBreakThreshold : float.MaxValue);
                }
            }
        }

        /// <summary>
        /// While LinearBreakable is false the value is dropped and MaxValue is written, so setting
        /// 50 leaves the joint unbreakable. Writing float.MaxValue itself makes LinearBreakable
        /// read false.
        /// </summary>
        [Util.EnabledIf("LinearBreakable")]
        [Category("Breaks")]
        public float LinearBreakThreshold
        {
            get
            {
                return GetLinearBreakForce();
            }
            set
            {
                SetBreakForce(LinearBreakable ? value : float.MaxValue, AngularBreakable ? AngularBreakThreshold : float.MaxValue);
            }
        }

        /// <summary>
        /// Mirrors LinearBreakable, with a default of 500 when enabled. The linear force is rebuilt
        /// from LinearBreakable and LinearBreakThreshold on every write.
        /// </summary>
        [Category("Breaks")]
        public bool AngularBreakable
        {
            get
            {
                return (GetAngularBreakForce() != float.MaxValue);
            }
            set
            {
                if ((GetAngularBreakForce() != float.MaxValue) != value)
                {
                    if (value)
                    {
                        SetBreakForce(LinearBreakable ? LinearBreakThreshold : float.MaxValue, 500.0f);
                    }
                    else
                    {
                        SetBreakForce(LinearBreakable ? LinearBreakThreshold : float.MaxValue, float.MaxValue);
                    }
                }
                else
                {
                    // When the requested state already matches, the current angular force is
                    // kept.
                    SetBreakForce(LinearBreakable ? LinearBreakThreshold : float.MaxValue, GetAngularBreakForce());
                }
            }
        }

        /// <summary>
        /// Ignored while AngularBreakable is false: MaxValue is written instead of the value.
        /// </summary>
        [Util.EnabledIf("AngularBreakable")]
        [Category("Breaks")]
        public float AngularBreakThreshold
        {
            get
            {
                return GetAngularBreakForce();
            }
            set
            {
                SetBreakForce(LinearBreakable ? LinearBreakThreshold : float.MaxValue, AngularBreakable ? value : float.MaxValue);
            }
        }

        /// <summary>
        /// Raw setter that skips the sentinel logic. Passing float.MaxValue for either side is what
        /// makes that side unbreakable and flips the matching Breakable property.
        /// </summary>
        public void SetBreakForce(float linear, float angular)
        {
            ConstraintComponent_SetBreakForce(((INativeReference)this).Self, linear, angular);
        }
        public float GetLinearBreakForce()
        {
            return ConstraintComponent_GetLinearBreakForce(((INativeReference)this).Self);
        }
        public float GetAngularBreakForce()
        {
            return ConstraintComponent_GetAngularBreakForce(((INativeReference)this).Self);
        }


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool ConstraintComponent_GetEnableCollision_private(IntPtr self);
        protected bool EnableCollision_private
        {
            get { return ConstraintComponent_GetEnableCollision_private(((INativeReference)this).Self); }
            set { ConstraintComponent_SetEnableCollision_private(((INativeReference)this).Self, value); }
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_SetEnableCollision_private(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool enabled);


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool ConstraintComponent_GetDisablePreprocessing_private(IntPtr self);
        protected bool DisablePreprocessing_private
        {
            get { return ConstraintComponent_GetDisablePreprocessing_private(((INativeReference)this).Self); }
            set { ConstraintComponent_SetDisablePreprocessing_private(((INativeReference)this).Self, value); }
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ConstraintComponent_SetDisablePreprocessing_private(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool disabled);




        /// <summary>
        /// Sequential layout: the field order defines the bytes read through pointers passed to
        /// native code, and softConstraint takes a single byte. It is embedded as common in the
        /// three limit structs below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ConstraintData
        {
            public float stiffness;
            public float damping;
            public float restitution;
            public float contactDistance;
            [MarshalAs(UnmanagedType.U1)]
            public bool softConstraint;
        };
        /// <summary>
        /// The underlying int values 0, 1 and 2, in declaration order, are what travels inside the
        /// structs, so reordering changes the values sent.
        /// </summary>
        public enum ConstraintMotion
        {
            Locked,
            Limited,
            Free
        };


        [StructLayout(LayoutKind.Sequential)]
        public struct RagdollConstraintData
        {
            public Vector3 pivot;
            public Vector3 twistAxis;
            public Vector3 planeAxis;
            public Vector3 parentPivot;
            public Vector3 parentTwistAxis;
            public Vector3 parentPlaneAxis;
            public float coneAngle;
            public float twistMin;
            public float twistMax;
            public float planeMin;
            public float planeMax;
        };
        [StructLayout(LayoutKind.Sequential)]
        public struct LinearConstraintData
        {
            public ConstraintData common;
            public float limit;
            public ConstraintMotion XMotion;
            public ConstraintMotion YMotion;
            public ConstraintMotion ZMotion;
        }
        /// <summary>
        /// Used both by spherical joint creation and as the cone part of D6 joint creation.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ConeConstraintData
        {
            public ConstraintData common;
            public float limit;
            public float swing1LimitDegrees;
            public float swing2LimitDegrees;
            public ConstraintMotion swing1Motion;
            public ConstraintMotion swing2Motion;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct TwistConstraintData
        {
            public ConstraintData common;
            public float twistLimitDegrees;
            public ConstraintMotion twistMotion;
        }
    



        /// <summary>
        /// Stored in this game object's local space. The setter rebuilds only when the value
        /// actually changes.
        /// </summary>
        Vector3 pivot;
        public Vector3 Pivot
        {
            get { return pivot; }
            set
            { 
                if(pivot != value)
                {
                    pivot = value;
                    OnPhysicsChanged();
                }
            }
        }
        [Templates.TemplateIgnore(true)]
        [Browsable(false)]
        public Vector3 PivotInWorldSpace
        {
            // Converts through ObjectToWorld and WorldToObject. Setting it stores the local
            // equivalent in Pivot, which triggers a rebuild.
            get { return GameObject.ObjectToWorld(Pivot); }
            set { Pivot = GameObject.WorldToObject(value); }
        }

        [Templates.TemplateIgnore(true)]
        [Browsable(false)]
        public Vector3 PivotInParentSpace
        {
            // Falls back to world space when there is no parent body. Reading it may refresh
            // ParentBody first.
            get { return (ParentBody != null) ? ParentBody.GameObject.WorldToObject(PivotInWorldSpace) : PivotInWorldSpace; }
        }

        void AnyBody_PhysicsChanged()
        {
            OnPhysicsChanged();
        }

        /// <summary>
        /// Creates the native object immediately, so Self is valid from construction until Dispose.
        /// </summary>
        public ConstraintComponent() : base() {
            ConstructNative();
        }

        /// <summary>
        /// Set by InitSelf. When false, CloseHandle leaves the native object alone and finalization
        /// is suppressed.
        /// </summary>
        bool autoDestroy = true;


        /// <summary>
        /// Marks both lookups dirty so they rerun even if OnCreate already resolved them. The
        /// refresh itself may rebuild through OnPhysicsChanged. An explicit rebuild follows only
        /// when the body has a valid dynamic actor and a parent body exists.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            parentBodyDirty = true;
            bodyDirty = true;
            UpdateBodyConnections();
            if(body != null && body.IsInternalDynamicRigidActorValid)
            {
                if(parentBody != null)
                {
                    RecreateInternalConstraint();
                }
                else
                {
                    UpdateBodyConnections();
                }
            }
        }
        /// <summary>
        /// Registers with the default physics scene when a physics system exists, then resolves the
        /// bodies. A change found there already rebuilds through OnPhysicsChanged before the
        /// explicit rebuild below.
        /// </summary>
        protected override void OnCreate()
        {
            var physics = World.GetPhysics();
            if (physics != null)
            {
                physics.DefaultPhysicsSceneComponent?.RegisterConstraint(this);
            }

            UpdateBodyConnections();
            if (body != null && body.IsInternalDynamicRigidActorValid)
            {
                if (parentBody != null)
                {
                    RecreateInternalConstraint();
                }
                else
                {
                    UpdateBodyConnections();
                }
            }
        }
        /// <summary>
        /// Drops both body references without setting the dirty flags, unregisters from the physics
        /// scene, then removes the native joint. The native object itself stays until Dispose.
        /// </summary>
        protected override void OnDestroy()
        {
            if(body != null)
            {
                body = null;
            }
            if(parentBody != null)
            {
                parentBody = null;
            }

            var physics = World.GetPhysics();
            if (physics != null)
            {
                physics.DefaultPhysicsSceneComponent?.UnregisterConstraint(this);
            }


            DestroyConstraint_private();
        }
        /// <summary>
        /// Ignored while play mode is Stop, and for objects where it or any ancestor is
        /// editor-only. Only RigidBodyComponent changes on this object, or on a Parents entry after
        /// the first, mark that side dirty and refresh it.
        /// </summary>
        private void World_AnyComponentAddedOrRemoved(ComponentListItemArgs e)
        {
            if (World.PlayMode == PlayMode.Stop)
            {
                return;
            }

            if (e.GameObject.ParentsAndSelf.Any(go => go.EditorOnly))
            {
                return;
            }


            if (e.Component is RigidBodyComponent && this.GameObject == e.GameObject)
            {
                bodyDirty = true;
                UpdateBodyConnections();
            }
            else if (e.Component is RigidBodyComponent && Parents.Skip(1).Contains(e.GameObject))
            {
                parentBodyDirty = true;
                UpdateBodyConnections();
            }
        }
        /// <summary>
        /// Activation maps straight onto the native active flag, with no rebuild.
        /// </summary>
        public override void OnActivate()
        {
            SetActive_private(true);
        }
        public override void OnDeactivate()
        {
            SetActive_private(false);
        }



        /// <summary>
        /// Syncs each present body to its game object's world transform. Overrides call this first
        /// and then create their joint, so the joint is built against current poses.
        /// </summary>
        protected virtual void RecreateInternalConstraint()
        {
            if(body != null)
            {
                body.SyncFromGameObject(body.GameObject.WorldTransform);
            }
            if(parentBody != null)
            {
                parentBody.SyncFromGameObject(parentBody.GameObject.WorldTransform);
            }
        }


        /// <summary>
        /// Does nothing until Created is true. After that it rebuilds whenever the body has a valid
        /// dynamic actor, even with no parent body, and drops the joint in every other case.
        /// </summary>
        protected void OnPhysicsChanged()
        {
            if (!Created)
            {
                return;
            }


            if (body != null && body.IsInternalDynamicRigidActorValid)
            {
                RecreateInternalConstraint();
            }
            else
            {
                DestroyConstraint_private();
            }
        }

        /// <summary>
        /// Removes the joint without touching body references or the physics scene registration.
        /// </summary>
        internal void ForceDestroy()
        {
            DestroyConstraint_private();
        }

        #region Dispose


        /// <summary>
        /// Zero means closed; Self then throws ObjectDisposedException.
        /// </summary>
        [Templates.TemplateIgnore(true)]
        IntPtr self;
        /// <summary>
        /// Raised only on explicit disposal, once, before the native object is freed.
        /// </summary>
        protected event Action Disposing;
        [Templates.TemplateIgnore(true)]
        IntPtr INativeReference.Self
        {
            get
            {
                if (self == IntPtr.Zero)
                {
                    throw new ObjectDisposedException(string.Format("Object {0} is disposed.", GetType().Name));
                }
                return self;
            }
        }


        /// <summary>
        /// Takes ownership of the native pointer. With autoDestroy false, the finalizer is
        /// suppressed and CloseHandle never destructs it.
        /// </summary>
        protected void InitSelf(IntPtr _self, bool autoDestroy = true)
        {
            self = _self;

            this.autoDestroy = autoDestroy;

            if (!autoDestroy)
            {
                GC.SuppressFinalize(this);
            }
        }
        /// <summary>
        /// Zeroing self after destruct means a second close is skipped, and any later native call
        /// throws through Self.
        /// </summary>
        void CloseHandle()
        {
            if (self != IntPtr.Zero && autoDestroy)
            {
                ConstraintComponent_Destruct(self);
                self = IntPtr.Zero;
            }
        }
        bool disposed = false;

        /// <summary>
        /// Suppresses the finalizer after disposal, so the warning below is printed only for
        /// objects never disposed.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose2(true);
            GC.SuppressFinalize(this);
        }

        public void Dispose()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops. Disposing fires only on the
        /// disposing=true path, but the handle closes on both paths.
        /// </summary>
        protected virtual void Dispose2(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Disposing?.Invoke();
                }
                CloseHandle();
                disposed = true;
            }
        }

        /// <summary>
        /// Only prints a warning. It neither calls Dispose2 nor frees the native object, so callers
        /// must dispose explicitly.
        /// </summary>
        ~ConstraintComponent()
        {
            Console.WriteLine("WARNING: Object of type ConstraintComponent was not disposed");
        }
        #endregion
    };
}
