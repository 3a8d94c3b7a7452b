/*
 * Wraps a native physics scene behind P/Invoke calls into the "NativePhysX" library, and each call
 * passes the handle from INativeReference.Self. The constructor creates the native object.
 * OnCreate builds the scene from Gravity and SceneFlags and listens for changes to the world
 * collision matrix. OnStart points each rigid actor on the GameObject at this scene, then pushes
 * the layer matrix to the native side. UpdatePhysics runs one step: simulate, fetch results,
 * process triggers and contacts, then read broken joints into a fixed buffer and forward them to
 * registered ConstraintComponents. Query methods pass value-type inputs by address and write
 * results through caller-supplied pointers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Ixtarex.Sequences;
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// Handling the physics scene.
    /// </summary>
    [Scriptable]
    [Component("Physics/PhysXScene", true)]
    public class PhysicsSceneComponent : PhysicsObjectComponent
    {
        /// <summary>
        /// Gravity vector of the scene
        /// </summary>
        public Ixtarex.Engine.Vector3 Gravity { get; set; } = new Ixtarex.Engine.Vector3(0.0f, -9.81f, 0.0f);
        /// <summary>
        /// What kind of things this scene will support on the backend
        /// </summary>
		public Ixtarex.Engine.PhysX.SceneFlags SceneFlags { get; set; } = Ixtarex.Engine.PhysX.SceneFlags.EnablePCM;

        /// <summary>
        /// The native object exists from construction on, so Self is already valid when OnCreate
        /// calls CreateScene.
        /// </summary>
        public PhysicsSceneComponent()
        {
            ConstructNative();
        }

        /// <summary>
        /// Native entry points; each takes the scene's native pointer as its first argument. Bools
        /// cross the boundary as a single byte (U1).
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr PhysicsSceneComponent_Construct();
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_CreateScene(IntPtr self, IntPtr gravity, UInt32 sceneFlags);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_Simulate_private(IntPtr self, float dt);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_FetchResult_private(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool wait);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_ProcessTriggers_private(IntPtr self);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_ProcessContacts_private(IntPtr self);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsSceneComponent_ProcessBreaks_private(IntPtr self, IntPtr ughBreaks, int breakCount);
        
        
        /// <summary>
        /// Buffer for native pointers of broken joints. Its length, 256, is passed as the capacity,
        /// and UpdatePhysics reads only the first entries up to the returned count.
        /// </summary>
        private IntPtr[] brokenJointPtrs = new IntPtr[256];
        /// <summary>
        /// Maps a constraint's native pointer back to its component, so that broken-joint pointers
        /// can be turned into events.
        /// </summary>
        private Dictionary<IntPtr, ConstraintComponent> registeredConstraintComponents = new Dictionary<IntPtr, ConstraintComponent>();


        /// <summary>
        /// In the query bindings, parameters starting with o_ or out are pointers to caller memory
        /// that receive the results.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsSceneComponent_CollideClosestWithLine(IntPtr self, IntPtr line, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsSceneComponent_CollideAnyWithLine(IntPtr self, IntPtr line, int layerMask);

        /// <summary>
        /// The "All" variants return a count and take maxSize alongside the output buffers.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsSceneComponent_CollideAllWithLine(IntPtr self, IntPtr line, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider, int maxSize);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsSceneComponent_CollideWithCollider(IntPtr self, IntPtr collider, IntPtr o_collider, int maxSize);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsSceneComponent_CollideWithSphere(IntPtr self, IntPtr center, float radius, int layerMask, IntPtr o_collider, int maxSize);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsSceneComponent_CollideClosestWithCollider(IntPtr self, IntPtr collider, IntPtr displacement, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collider);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsSceneComponent_SphereSweepClosest(IntPtr self, IntPtr center, float radius, IntPtr direction, float maxDistance, int layerMask, IntPtr outActor, IntPtr outPosition, IntPtr outNormal, IntPtr excludeCollider);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool PhysicsSceneComponent_BoxSweepClosest(IntPtr self, IntPtr center, IntPtr halfExtents, IntPtr direction, float maxDistance, int layerMask, IntPtr outActor, IntPtr outPosition, IntPtr outNormal, IntPtr excludeCollider);


        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsSceneComponent_SphereSweepAll(IntPtr self, IntPtr center, float radius, IntPtr direction, float maxDistance, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider, int maxSize, IntPtr excludeCollider);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsSceneComponent_BoxSweepAll(IntPtr self, IntPtr center, IntPtr halfExtents, IntPtr direction, float maxDistance, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider, int maxSize, IntPtr excludeCollider);

        /// <summary>
        /// Collision-table bindings. CollisionMatrix_Changed uses the reset and the per-pair calls;
        /// the bitfield variants are exposed only as public wrappers.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_ResetCollisionsTable(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_EnableCollisionsUsingBitfield(IntPtr self, UInt32 layerBitsA, UInt32 layerBitsB);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_DisableCollisionsUsingBitfield(IntPtr self, UInt32 layerBitsA, UInt32 layerBitsB);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_EnableCollisionsBetween(IntPtr self, int layerA, int layerB);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsSceneComponent_DisableCollisionsBetween(IntPtr self, int layerA, int layerB);

        /// <summary>
        /// The scene is built here with the current Gravity and SceneFlags; SceneFlags is cast to
        /// uint for the native argument.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            CreateScene(Gravity, (uint)SceneFlags);

            // Removed again in OnDestroy, so the world matrix stops calling into a destroyed
            // scene.
            World.GetPhysics().CollisionMatrix.Changed += CollisionMatrix_Changed;
        }

        protected override void OnDestroy()
        {
            World.GetPhysics().CollisionMatrix.Changed -= CollisionMatrix_Changed;

            base.OnDestroy();
        }

        /// <summary>
        /// Rebuilds the native layer table from scratch: one reset, then one enable or disable for
        /// every ordered pair of layers 0 to 15, which makes 256 calls.
        /// </summary>
        private void CollisionMatrix_Changed()
        {
            var collMatrix = World.GetPhysics().CollisionMatrix;
            this.ResetCollisionsTable();

            for (int i = 0; i < 16; i++)
                for (int j = 0; j < 16; j++)
                {
                    // Example: if the matrix entry for layers 2 and 5 is true,
                    // EnableCollisionsBetween(2, 5) runs; otherwise DisableCollisionsBetween(2, 5)
                    // runs. Both (2,5) and (5,2) are visited.
                    if (collMatrix[(CollisionLayer)i, (CollisionLayer)j])
                        EnableCollisionsBetween(i, j);
                    else
                        DisableCollisionsBetween(i, j);
                }
        }

        public override void OnStart()
        {
            base.OnStart();

            // Rigid actors are given this scene before the collision table is pushed.
            RefreshSceneComponentOnRigidbodies();

            // Calling the handler directly makes the native table match the matrix at start, even
            // if the matrix never raised Changed.
            CollisionMatrix_Changed();
        }

        public override void OnStop()
        {
        }

        private void World_AnyComponentAddedOrRemoved(ComponentListItemArgs e)
        {
            if (e.Component is PhysicsObjectComponent physicsObjectComponent)
            {
                RefreshSceneComponentOnRigidbodies();
            }
        }

        /// <summary>
        /// Covers only PhysicsRigidActorComponents in this GameObject's AllComponents. ToList
        /// copies the sequence before the assignments run.
        /// </summary>
        protected void RefreshSceneComponentOnRigidbodies()
        {
            foreach (var rigidbody in GameObject.AllComponents.OfType<PhysicsRigidActorComponent>().ToList())
            {
                rigidbody.PhysicsSceneComponent = this;
            }
        }

        /// <summary>
        /// Order matters: the step is simulated, and then results are fetched with wait set to true
        /// so the call blocks until the step is done. Triggers, contacts and joint breaks are
        /// processed only after that.
        /// </summary>
        public void UpdatePhysics(float dt)
        {
            Simulate_private(dt);
            FetchResult_private(true);
            ProcessTriggers_private();
            ProcessContacts_private();

            int breakCount = 0;
            // The buffer is passed through a PinnedPointer scope that ends right after the native
            // call, and the entries are read afterward.
            using (PinnedPointer pointer = new PinnedPointer(brokenJointPtrs))
            {
                breakCount = ProcessBreaks_private((IntPtr)pointer, brokenJointPtrs.Length);
            }
            // Example: if the native call returns 3, entries 0 to 2 are looked up. Pointers with
            // no registered component are skipped. FireJointBreak always receives 0.0f.
            for (int i = 0; i < breakCount; i++)
            {
                var ptr = brokenJointPtrs[i];
                if (registeredConstraintComponents.ContainsKey(ptr))
                {
                    registeredConstraintComponents[ptr].FireJointBreak(0.0f);
                }
            }
        }

        /// <summary>
        /// Keyed by the constraint's native Self pointer; registering the same pointer twice is
        /// ignored.
        /// </summary>
        internal void RegisterConstraint(ConstraintComponent constraintComponent)
        {
            var ptr = ((INativeReference)constraintComponent).Self;

            if (registeredConstraintComponents.ContainsKey(ptr))
                return;

            registeredConstraintComponents.Add(ptr, constraintComponent);
        }

        /// <summary>
        /// Unregistering a pointer that is not registered does nothing.
        /// </summary>
        internal void UnregisterConstraint(ConstraintComponent constraintComponent)
        {
            var ptr = ((INativeReference)constraintComponent).Self;

            if (!registeredConstraintComponents.ContainsKey(ptr))
                return;

            registeredConstraintComponents.Remove(ptr);
        }

        protected override void ConstructNative()
        {
            // Hands the newly constructed native pointer to InitSelf, which sets the Self used by
            // every wrapper here.
            InitSelf(PhysicsSceneComponent_Construct(), true);
        }

        /// <summary>
        /// gravity is a by-value parameter. Its address points into this method's stack frame and
        /// is used only for the duration of the native call.
        /// </summary>
        public void CreateScene(Vector3 gravity, uint sceneFlags)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr gravity_ptr = (IntPtr)(&gravity);
                {
                    PhysicsSceneComponent_CreateScene(self, gravity_ptr, sceneFlags);
                }
            }
        }

        /// <summary>
        /// Simulate_private through ProcessBreaks_private only forward to the native functions with
        /// Self added. UpdatePhysics calls them in a fixed order.
        /// </summary>
        protected void Simulate_private(float dt)
        {
            PhysicsSceneComponent_Simulate_private(((INativeReference)this).Self, dt);
        }

        protected void FetchResult_private([MarshalAs(UnmanagedType.U1)] bool wait)
        {
            PhysicsSceneComponent_FetchResult_private(((INativeReference)this).Self, wait);
        }

        protected void ProcessTriggers_private()
        {
            PhysicsSceneComponent_ProcessTriggers_private(((INativeReference)this).Self);
        }

        protected void ProcessContacts_private()
        {
            PhysicsSceneComponent_ProcessContacts_private(((INativeReference)this).Self);
        }

        /// <summary>
        /// ughBreaks is the buffer address and breakCount its capacity; the native return value is
        /// passed through unchanged.
        /// </summary>
        protected int ProcessBreaks_private(IntPtr ughBreaks, int breakCount)
        {
            return PhysicsSceneComponent_ProcessBreaks_private(((INativeReference)this).Self, ughBreaks, breakCount);
        }

        /// <summary>
        /// The line is passed by address. The result points go to caller memory, and the bool comes
        /// directly from the native call.
        /// </summary>
        public bool CollideClosestWithLine(Line3 line, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr line_ptr = (IntPtr)(&line);
                {
                    return PhysicsSceneComponent_CollideClosestWithLine(self, line_ptr, layerMask, o_collisionPoint, o_collisionNormal, o_collisionMaterial, o_collider);
                }
            }
        }

        /// <summary>
        /// Returns only whether any hit exists; no hit data is written.
        /// </summary>
        public bool CollideAnyWithLine(Line3 line, int layerMask)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr line_ptr = (IntPtr)(&line);
                {
                    return PhysicsSceneComponent_CollideAnyWithLine(self, line_ptr, layerMask);
                }
            }
        }

        /// <summary>
        /// Returns the native hit count. Each output pointer should point to a buffer sized to
        /// match maxSize.
        /// </summary>
        public int CollideAllWithLine(Line3 line, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider, int maxSize)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr line_ptr = (IntPtr)(&line);
                {
                    return PhysicsSceneComponent_CollideAllWithLine(self, line_ptr, layerMask, o_collisionPoint, o_collisionNormal, o_collisionMaterial, o_collider, maxSize);
                }
            }
        }

        /// <summary>
        /// collider is a raw native pointer and no layer mask is applied; the overlapping colliders
        /// go to o_collider.
        /// </summary>
        public int CollideWithCollider(IntPtr collider, IntPtr o_collider, int maxSize)
        {
            return PhysicsSceneComponent_CollideWithCollider(((INativeReference)this).Self, collider, o_collider, maxSize);
        }

        /// <summary>
        /// Overlap test with a sphere. center is passed by address; radius and layerMask are passed
        /// by value.
        /// </summary>
        public int CollideWithSphere(Vector3 center, float radius, int layerMask, IntPtr o_collider, int maxSize)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr center_ptr = (IntPtr)(&center);
                {
                    return PhysicsSceneComponent_CollideWithSphere(self, center_ptr, radius, layerMask, o_collider, maxSize);
                }
            }
        }

        /// <summary>
        /// displacement is the movement to test for the collider, passed by address like the other
        /// vector inputs.
        /// </summary>
        public bool CollideClosestWithCollider(IntPtr collider, Vector3 displacement, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collider)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr displacement_ptr = (IntPtr)(&displacement);
                {
                    return PhysicsSceneComponent_CollideClosestWithCollider(self, collider, displacement_ptr, o_collisionPoint, o_collisionNormal, o_collider);
                }
            }
        }

        /// <summary>
        /// Sweeps a sphere along direction up to maxDistance. excludeCollider is passed through, so
        /// the caller can leave out its own collider.
        /// </summary>
        public bool SphereSweepClosest(Vector3 center, float radius, Vector3 direction, float maxDistance, int layerMask, IntPtr outActor, IntPtr outPosition, IntPtr outNormal, IntPtr excludeCollider)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr center_ptr = (IntPtr)(&center);
                IntPtr direction_ptr = (IntPtr)(&direction);
                {
                    return PhysicsSceneComponent_SphereSweepClosest(self, center_ptr, radius, direction_ptr, maxDistance, layerMask, outActor, outPosition, outNormal, excludeCollider);
                }
            }
        }

        /// <summary>
        /// Same as SphereSweepClosest, but the shape is a box given by its half extents.
        /// </summary>
        public bool BoxSweepClosest(Vector3 center, Vector3 halfExtents, Vector3 direction, float maxDistance, int layerMask, IntPtr outActor, IntPtr outPosition, IntPtr outNormal, IntPtr excludeCollider)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr center_ptr = (IntPtr)(&center);
                IntPtr halfExtents_ptr = (IntPtr)(&halfExtents);
                IntPtr direction_ptr = (IntPtr)(&direction);
                {
                    return PhysicsSceneComponent_BoxSweepClosest(self, center_ptr, halfExtents_ptr, direction_ptr, maxDistance, layerMask, outActor, outPosition, outNormal, excludeCollider);
                }
            }
        }

        /// <summary>
        /// Multi-hit sphere sweep that returns a hit count; the output layout matches
        /// CollideAllWithLine.
        /// </summary>
        public int SphereSweepAll(Vector3 center, float radius, Vector3 direction, float maxDistance, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider, int maxSize, IntPtr excludeCollider)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr center_ptr = (IntPtr)(&center);
                IntPtr direction_ptr = (IntPtr)(&direction);
                {
                    return PhysicsSceneComponent_SphereSweepAll(self, center_ptr, radius, direction_ptr, maxDistance, layerMask, o_collisionPoint, o_collisionNormal, o_collisionMaterial, o_collider, maxSize, excludeCollider);
                }
            }
        }

        /// <summary>
        /// Multi-hit box sweep; it takes the box arguments of BoxSweepClosest and the outputs of
        /// SphereSweepAll.
        /// </summary>
        public int BoxSweepAll(Vector3 center, Vector3 halfExtents, Vector3 direction, float maxDistance, int layerMask, IntPtr o_collisionPoint, IntPtr o_collisionNormal, IntPtr o_collisionMaterial, IntPtr o_collider, int maxSize, IntPtr excludeCollider)
        {
            IntPtr self = ((INativeReference)this).Self;
            unsafe
            {
                IntPtr center_ptr = (IntPtr)(&center);
                IntPtr halfExtents_ptr = (IntPtr)(&halfExtents);
                IntPtr direction_ptr = (IntPtr)(&direction);
                {
                    return PhysicsSceneComponent_BoxSweepAll(self, center_ptr, halfExtents_ptr, direction_ptr, maxDistance, layerMask, o_collisionPoint, o_collisionNormal, o_collisionMaterial, o_collider, maxSize, excludeCollider);
                }
            }
        }

        /// <summary>
        /// CollisionMatrix_Changed calls this before re-enabling or disabling each layer pair.
        /// </summary>
        public void ResetCollisionsTable()
        {
            PhysicsSceneComponent_ResetCollisionsTable(((INativeReference)this).Self);
        }

        /// <summary>
        /// Takes layer masks as UInt32 values instead of single layer indices.
        /// </summary>
        public void EnableCollisionsUsingBitfield(UInt32 layerBitsA, UInt32 layerBitsB)
        {
            PhysicsSceneComponent_EnableCollisionsUsingBitfield(((INativeReference)this).Self, layerBitsA, layerBitsB);
        }

        public void DisableCollisionsUsingBitfield(UInt32 layerBitsA, UInt32 layerBitsB)
        {
            PhysicsSceneComponent_DisableCollisionsUsingBitfield(((INativeReference)this).Self, layerBitsA, layerBitsB);
        }

        /// <summary>
        /// Layer indices as int; CollisionMatrix_Changed calls this with values 0 to 15.
        /// </summary>
        public void EnableCollisionsBetween(int layerA, int layerB)
        {
            PhysicsSceneComponent_EnableCollisionsBetween(((INativeReference)this).Self, layerA, layerB);
        }

        public void DisableCollisionsBetween(int layerA, int layerB)
        {
            PhysicsSceneComponent_DisableCollisionsBetween(((INativeReference)this).Self, layerA, layerB);
        }
    }
}
