/*
 * Wraps a native physics world object and exposes it as an engine component. The constructor
 * creates the native object and installs a static error callback, OnCreate pushes the ErrorFilters
 * list to the native side, and UpdatePhysics forwards each step to a default physics scene. Line,
 * sphere, box and collider queries all go through that scene, which fills pinned buffers with hit
 * points, normals, material ids and native collider handles. These are turned back into
 * CollisionResult values by looking up the handles in a map of registered physics objects and the
 * ids in a map of registered materials. The default scene and material are found or created lazily
 * once the component is created, and every native call reads its pointer through Self, which
 * throws after the handle is released.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

using Ixtarex.Templates;
using System.Collections.Concurrent;
using System.Collections;
using Ixtarex.Engine.Split;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Sequences;
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX
{
    [Scriptable]
    [Component("Physics/PhysXSystem")]
    public class PhysicsComponent
        : BasePhysics
        , ICollisionHandler
        , IDisposable
        , INativeReference
    {

        #region Physics Error Callback Behavior
        /// <summary>
        /// Signature the native side calls for each reported error. A delegate of this type must
        /// stay referenced for as long as the native side may call it.
        /// </summary>
        public delegate void OnErrorCallback(PhysicsErrorFlags flags, string message, string file, int line);

        /// <summary>
        /// Bit values, so one report can carry several of them at once; LogErrorFromPhysics tests
        /// them in a fixed order.
        /// </summary>
        [Flags]
        public enum PhysicsErrorFlags
        {
            NoError = 0,                /*!< No error. */
            DebugInfo = 1 << 0,             /*!< An informational message. */
            DebugWarning = 1 << 1,          /*!< A warning message for the user to help with debugging. */
            InvalidParameter = 1 << 2,      /*!< Method passed an invalid parameter. */
            InvalidOperation = 1 << 3,      /*!< Method was called at a time when an operation is not possible. */
            OutOfMemory = 1 << 4,           /*!< A memory allocation failed. */
            InternalError = 1 << 5,         /*!< An error occured, but the SDK has attempted to correct and continue without issue. */
            Abort = 1 << 6,         /*!< An error occured from which the library  cannot recover. */
            PerformanceWarning = 1 << 7,            /*!< Hint for performance improvement. */
        };




        /// <summary>
        /// The delegate is marshaled to a native function pointer, and that pointer alone does not
        /// keep the managed delegate alive.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern 
        static void PhysicsComponent_SetOnErrorCallback_private(IntPtr self, OnErrorCallback onError);

        #endregion

        #region Native
        /// <summary>
        /// Native object pointer. IntPtr.Zero means it is not yet constructed or already released,
        /// and Self throws in that state.
        /// </summary>
        [TemplateIgnore(true)]
        private IntPtr self;
        /// <summary>
        /// Set once by Dispose2, so a second Dispose does nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// When false, CloseHandle leaves the native object alone and finalization is suppressed,
        /// so the native object must be released elsewhere.
        /// </summary>
        private bool autoDestroy = true;

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_Destruct(IntPtr self);

        /// <summary>
        /// Returns the new native object's pointer; the two tolerances come straight from the
        /// constructor.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static IntPtr PhysicsComponent_Construct(float toleranceLength, float toleranceSpeed);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_SetActive(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool active);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_OnStart_private(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_UpdatePhysics_private(IntPtr self, float dt);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static IntPtr PhysicsComponent_GetPVDHost(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_SetPVDHost(IntPtr self, string pvdHostStr);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static int PhysicsComponent_GetPVDPort(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_SetPVDPort(IntPtr self, int pvdPort);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_RegisterMaterial_private(IntPtr self, int materialTypeId, IntPtr colors);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_UnregisterMaterial_private(IntPtr self, int materialTypeId);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_AddErrorMessageFilter(IntPtr self, string messageFilter);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_RemoveErrorMessageFilter(IntPtr self, string messageFilter);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsComponent_ClearErrorMessageFilters(IntPtr self);
        #endregion

        #region Public API
        /// <summary>
        /// Copied to the native side only in OnCreate. Edits made afterwards take effect only
        /// through direct calls to AddErrorMessageFilter or RemoveErrorMessageFilter.
        /// </summary>
        public List<string> ErrorFilters { get; set; } = new List<string>();
        public float DefaultContactOffset { get; set; } = 0.02f;
        private PhysicsSceneComponent _defaultPhysicsScene = null;
        /// <summary>
        /// Before the component is Created, the getter returns whatever was set, possibly null;
        /// afterwards a null backing field triggers a search or creation. Every query and
        /// UpdatePhysics go through this getter, so the first of them may add a scene component to
        /// the world.
        /// </summary>
        public PhysicsSceneComponent DefaultPhysicsSceneComponent
        {
            get
            {
                if (this.Created && this._defaultPhysicsScene == null)
                {
                    this.SetDefaultPhysicsScene();
                }
                return _defaultPhysicsScene;
            }
            set
            {
                _defaultPhysicsScene = value;
            }
        }

        private PhysicsMaterialComponent _defaultPhysicsMaterial = null;
        /// <summary>
        /// Same lazy rule as the scene. This is the fallback that GetPhysicsMaterial and
        /// GetPhysicMaterialId use for unknown ids or names.
        /// </summary>
        public PhysicsMaterialComponent DefaultPhysicsMaterialComponent
        {
            get
            {
                if (this.Created && this._defaultPhysicsMaterial == null)
                {
                    this.SetDefaultPhysicsMaterial();
                }
                return _defaultPhysicsMaterial;
            }
            set
            {
                _defaultPhysicsMaterial = value;
            }
        }

        #endregion

        /// <summary>
        /// Uses a length tolerance of 1.0 and a speed tolerance of 100.0.
        /// </summary>
        public PhysicsComponent() : this(1.0f, 100.0f) { }

        /// <summary>
        /// Maps native object pointers back to managed components so query results can name their
        /// colliders. Register and Unregister fill it, and every query reads it; the indexer reads
        /// below throw KeyNotFoundException for a handle that was never registered.
        /// </summary>
        private ConcurrentDictionary<IntPtr, PhysicsObjectComponent>
            physicsObjectsByHandles =
                    new ConcurrentDictionary<IntPtr, PhysicsObjectComponent>(MoreRuntime.IntPtrEqualityComparer);

        /// <summary>
        /// Keyed by MaterialId, which is the hash of the material's name. Only
        /// RegisterPhysicsMaterial adds entries and only UnregisterPhysicsMaterial removes them.
        /// </summary>
        private Dictionary<int, PhysicsMaterialComponent> materialMap = new Dictionary<int, PhysicsMaterialComponent>();

        /// <summary>
        /// Holds the callback delegate for the object's lifetime, so the garbage collector does not
        /// reclaim it while the native side keeps its function pointer.
        /// </summary>
        private OnErrorCallback m_errorCallback;

        public PhysicsComponent(float toleranceLength, float toleranceSpeed) : base()
        {
            // Must run before the callback is set, because SetOnErrorCallback_private reads Self,
            // which throws while the native pointer is still zero.
            ConstructNative(toleranceLength, toleranceSpeed);

            m_errorCallback = LogErrorFromPhysics;
            SetOnErrorCallback_private(m_errorCallback);
        }

        /// <summary>
        /// Static and marked for reverse P/Invoke so ahead-of-time compiled Mono runtimes can hand
        /// it to native code. The checks run in the order DebugInfo, DebugWarning,
        /// PerformanceWarning, then everything else, so a flags value of 3 takes the first branch.
        /// Each branch writes the message, file and line to the debug output.
        /// </summary>
        [MonoTouch.MonoPInvokeCallback(typeof(OnErrorCallback))]
        private static void LogErrorFromPhysics(PhysicsErrorFlags flags, string message, string file, int line)
        {
            if (flags.HasFlag(PhysicsErrorFlags.DebugInfo))
            {
                System.Diagnostics.Debug.WriteLine(message + " " + file + ": " + line + " ");
            }
            else if (flags.HasFlag(PhysicsErrorFlags.DebugWarning))
            {
                System.Diagnostics.Debug.WriteLine(message + " " + file + ": " + line + " ");
            }
            else if (flags.HasFlag(PhysicsErrorFlags.PerformanceWarning))
            {
                System.Diagnostics.Debug.WriteLine(message + " " + file + ": " + line + " ");
            }
            else
            {
                System.Diagnostics.Debug.WriteLine(message + " " + file + ": " + line + " ");
            }

        }

        /// <summary>
        /// Looks for an existing PhysicsSceneComponent anywhere under World.Root first. It adds a
        /// new one to World.SceneComponents only when none is found, and does nothing once the
        /// field is set.
        /// </summary>
        protected void SetDefaultPhysicsScene()
        {
            if (_defaultPhysicsScene == null)
            {
                this._defaultPhysicsScene = this.World.Root.AllComponents.OfType<PhysicsSceneComponent>().FirstOrDefault();
                if (this._defaultPhysicsScene == null)
                {
                    this._defaultPhysicsScene = this.World.SceneComponents.AddComponent<PhysicsSceneComponent>();
                }
            }
        }

        /// <summary>
        /// Searches only World.SceneComponents, unlike the scene lookup. A newly added material is
        /// named DefaultMaterial, which also fixes its MaterialId, since that id is the name's hash
        /// code.
        /// </summary>
        protected void SetDefaultPhysicsMaterial()
        {
            if (_defaultPhysicsMaterial == null)
            {
                this._defaultPhysicsMaterial = this.World.SceneComponents.AllComponents.OfType<PhysicsMaterialComponent>().FirstOrDefault();
                if (this._defaultPhysicsMaterial == null)
                {
                    this._defaultPhysicsMaterial = this.World.SceneComponents.AddComponent<PhysicsMaterialComponent>();
                    this._defaultPhysicsMaterial.Name = "DefaultMaterial";
                }
            }
        }

        #region Component
        protected override void OnCreate()
        {
            base.OnCreate();
            // Clearing first means a second OnCreate does not leave duplicate filters from the
            // first.
            ClearErrorMessageFilters();
            foreach (var filter in ErrorFilters)
            {
                AddErrorMessageFilter(filter);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnPostStart()
        {
            base.OnPostStart();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }


        #endregion

        #region internal API
        /// <summary>
        /// The object's native pointer is the key. TryAdd keeps an existing entry for the same
        /// pointer and ignores the new one.
        /// </summary>
        internal void Register(PhysicsObjectComponent o)
        {
            IntPtr handle = (o as INativeReference).Self;

            physicsObjectsByHandles.TryAdd(handle, o);
        }

        /// <summary>
        /// Removal is by the object's current native pointer, and a missing entry is ignored. Self
        /// throws ObjectDisposedException if the object's handle is already released, so unregister
        /// before disposing it.
        /// </summary>
        internal void Unregister(PhysicsObjectComponent o)
        {
            PhysicsObjectComponent removedO;
            physicsObjectsByHandles.TryRemove((o as INativeReference).Self, out removedO);
        }

        /// <summary>
        /// Returns null for an unknown handle instead of throwing, unlike the indexer the queries
        /// use.
        /// </summary>
        internal PhysicsObjectComponent Find(IntPtr physicsObjectHandle)
        {
            PhysicsObjectComponent physicsObject = null;

            physicsObjectsByHandles.TryGetValue(physicsObjectHandle, out physicsObject);

            return physicsObject;
        }

        #endregion

        #region play with materials


        /// <summary>
        /// Dictionary.Add throws ArgumentException when a material with the same MaterialId is
        /// already registered, and in that case the native side is not told either. Otherwise the
        /// id and color go to the native side.
        /// </summary>
        public void RegisterPhysicsMaterial(PhysicsMaterialComponent materialComp)
        {
            materialMap.Add(materialComp.MaterialId, materialComp);
            this.RegisterMaterial_private(materialComp.MaterialId, materialComp.Color);
        }

        /// <summary>
        /// Matches by component reference, not by MaterialId, so a material renamed since
        /// registration is still removed under its old id. ToArray copies the matches first because
        /// the dictionary cannot change while it is being enumerated.
        /// </summary>
        public void UnregisterPhysicsMaterial(PhysicsMaterialComponent materialComp)
        {
            foreach (var c in materialMap.Where(mat => mat.Value == materialComp).ToArray())
            {
                materialMap.Remove(c.Key);
                this.UnregisterMaterial_private(c.Key);
            }
        }

        /// <summary>
        /// Unknown ids fall back to the default material, which may itself be null before the
        /// component is created.
        /// </summary>
        public PhysicsMaterialComponent GetPhysicsMaterial(int materialId)
        {
            if (materialMap != null)
            {
                PhysicsMaterialComponent result;
                materialMap.TryGetValue(materialId, out result);
                if (result != null)
                {
                    return result;
                }
            }
            return this.DefaultPhysicsMaterialComponent;
        }

        /// <summary>
        /// Returns the id of the first registered material whose name contains materialName as an
        /// ordinal, case-sensitive substring, so "Ice" matches "BlueIce". When several match,
        /// dictionary enumeration order decides. With no match it falls back to the default
        /// material's id, and it returns -1 only when that is null too.
        /// </summary>
        public int GetPhysicMaterialId(string materialName)
        {
            var material = materialMap.FirstOrDefault(x => x.Value.Name.Contains(materialName)).Value;
            if (material == null)
            {
                material = this.DefaultPhysicsMaterialComponent;
                if (material == null)
                    return -1;
            }

            return material.MaterialId;
        }

        /// <summary>
        /// Passes the addresses of four stack locals for the native side to write the hit point,
        /// normal, material id and collider pointer; stack locals need no pinning. The collider
        /// pointer must belong to a registered object, or the lookup throws.
        /// </summary>
        public unsafe CollisionResult CollideClosestWithLine(Line3 line, CollisionMask layerMask)
        {
            Vector3 hitP = Vector3.Zero;
            Vector3 normal = Vector3.Zero;
            int materialIndex = 0;
            IntPtr colliderPtr = IntPtr.Zero;

            if (this.DefaultPhysicsSceneComponent.CollideClosestWithLine(line, (int)layerMask, (IntPtr)(&hitP), (IntPtr)(&normal), (IntPtr)(&materialIndex), (IntPtr)(&colliderPtr)))
            {
                var result = new CollisionResult()
                {
                    Collided = true,
                    CollisionPoint = hitP,
                    CollisionNormal = normal,
                    PhysicsMaterial = GetPhysicsMaterial(materialIndex),
                    Collider = physicsObjectsByHandles[colliderPtr] as ICollider
                };
                return result;
            }

            return CollisionResult.False;
        }

        public bool CollideAnyWithLine(Line3 line, CollisionMask layerMask)
        {
            return this.DefaultPhysicsSceneComponent.CollideAnyWithLine(line, (int)layerMask);
        }

        /// <summary>
        /// The native side is told the capacity of 16 and returns how many hits it wrote. The
        /// arrays are pinned only for the native call, and the results are read from them
        /// afterwards.
        /// </summary>
        public IEnumerable<CollisionResult> CollideAllWithLine(Line3 line, CollisionMask layerMask)
        {
            const int bufferLength = 16;

            Vector3[] hits = new Vector3[bufferLength];
            Vector3[] normals = new Vector3[bufferLength];
            int[] materials = new int[bufferLength];
            IntPtr[] colliders = new IntPtr[bufferLength];

            int count = 0;
            unsafe
            {
                fixed (Vector3* hitsPtr = &hits[0])
                fixed (Vector3* normalsPtr = &normals[0])
                fixed (int* materialsPtr = &materials[0])
                fixed (IntPtr* collidersPtr = &colliders[0])
                {
                    count = this.DefaultPhysicsSceneComponent.CollideAllWithLine(line, (int)layerMask, (IntPtr)hitsPtr, (IntPtr)normalsPtr, (IntPtr)materialsPtr, (IntPtr)collidersPtr, bufferLength);
                }
            }

            return GenerateCollisionResults(hits, normals, materials, colliders, count);
        }

        /// <summary>
        /// Lazy: nothing is built until the caller enumerates, so handle and material lookups
        /// happen then and reflect the maps at that moment. Only the first count entries of each
        /// array are read, so count must not exceed their length.
        /// </summary>
        public IEnumerable<CollisionResult> GenerateCollisionResults(Vector3[] collisionPoints, Vector3[] collisionNormals, int[] collisionMaterials, IntPtr[] colliders, int count)
        {
            for (int i = 0; i < count; ++i)
            {
                yield return new CollisionResult()
                {
                    Collided = true,
                    CollisionPoint = collisionPoints[i],
                    CollisionNormal = collisionNormals[i],
                    Collider = physicsObjectsByHandles[colliders[i]] as ICollider,
                    PhysicsMaterial = GetPhysicsMaterial(collisionMaterials[i])
                };
            }
        }

        /// <summary>
        /// Explicit interface member, reachable only through ICollisionHandler. The query collider
        /// must be an INativeReference, and at most 32 overlapping handles are returned.
        /// </summary>
        IEnumerable<ICollider> ICollisionHandler.CollideWithCollider(ICollider collider)
        {
            IntPtr[] colliders = new IntPtr[32];
            int count = 0;
            unsafe
            {
                fixed (IntPtr* value = &colliders[0])
                {
                    count = this.DefaultPhysicsSceneComponent.CollideWithCollider((collider as INativeReference).Self, (IntPtr)value, 32);
                }
            }
            return GenerateCollisionResults(colliders, count);
        }

        /// <summary>
        /// Reports at most 32 colliders overlapping the sphere, mapped back through the
        /// registered-object map.
        /// </summary>
        public IEnumerable<ICollider> CollideWithSphere(Vector3 center, float radius, CollisionMask layerMask)
        {
            IntPtr[] colliders = new IntPtr[32];
            int count = 0;
            unsafe
            {
                fixed (IntPtr* value = &colliders[0])
                {
                    count = this.DefaultPhysicsSceneComponent.CollideWithSphere(center, radius, (int)layerMask, (IntPtr)value, 32);
                }
            }
            return GenerateCollisionResults(colliders, count);
        }


        /// <summary>
        /// The first hit of a sphere moved from center along direction, at most maxDistance;
        /// collider, when given, is left out.
        /// </summary>
        public unsafe CollisionResult SphereSweepClosest(Vector3 center, float radius, Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            Vector3 hitP = Vector3.Zero;
            Vector3 normal = Vector3.Zero;
            IntPtr colliderPtr = IntPtr.Zero;
            // In the sweep calls the collider pointer comes before the point and normal, unlike
            // the line query's argument order.
            if (this.DefaultPhysicsSceneComponent.SphereSweepClosest(center, radius, direction, maxDistance, (int)layerMask, (IntPtr)(&colliderPtr), (IntPtr)(&hitP), (IntPtr)(&normal), ExcludedHandle(collider)))
            {
                return SweepResult(hitP, normal, colliderPtr);
            }
            return CollisionResult.False;
        }

        /// <summary>
        /// Same flow as SphereSweepClosest, with the swept shape given by halfExtents instead of a
        /// radius.
        /// </summary>
        public unsafe CollisionResult BoxSweepClosest(Vector3 center, Vector3 halfExtents, Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            Vector3 hitP = Vector3.Zero;
            Vector3 normal = Vector3.Zero;
            IntPtr colliderPtr = IntPtr.Zero;
            if (this.DefaultPhysicsSceneComponent.BoxSweepClosest(center, halfExtents, direction, maxDistance, (int)layerMask, (IntPtr)(&colliderPtr), (IntPtr)(&hitP), (IntPtr)(&normal), ExcludedHandle(collider)))
            {
                return SweepResult(hitP, normal, colliderPtr);
            }
            return CollisionResult.False;
        }

        public IEnumerable<CollisionResult> SphereSweepAll(Vector3 center, float radius, Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            // The lambda only captures the query arguments. SweepAll supplies the pinned buffers
            // and capacity when it invokes it, and ExcludedHandle runs at that moment.
            return SweepAll((hits, normals, materials, colliders, max) => this.DefaultPhysicsSceneComponent.SphereSweepAll(center, radius, direction, maxDistance, (int)layerMask, hits, normals, materials, colliders, max, ExcludedHandle(collider)));
        }

        public IEnumerable<CollisionResult> BoxSweepAll(Vector3 center, Vector3 halfExtents, Vector3 direction, float maxDistance, CollisionMask layerMask, ICollider collider = null)
        {
            return SweepAll((hits, normals, materials, colliders, max) => this.DefaultPhysicsSceneComponent.BoxSweepAll(center, halfExtents, direction, maxDistance, (int)layerMask, hits, normals, materials, colliders, max, ExcludedHandle(collider)));
        }

        /// <summary>
        /// IntPtr.Zero stands for no exclusion. A non-null collider must implement
        /// INativeReference; otherwise the cast yields null and reading Self throws
        /// NullReferenceException.
        /// </summary>
        private static IntPtr ExcludedHandle(ICollider collider)
        {
            return collider == null ? IntPtr.Zero : (collider as INativeReference).Self;
        }

        /// <summary>
        /// Fills only the point, normal and collider, because the closest-sweep calls report no
        /// material id.
        /// </summary>
        private CollisionResult SweepResult(Vector3 hitP, Vector3 normal, IntPtr colliderPtr)
        {
            return new CollisionResult()
            {
                Collided = true,
                CollisionPoint = hitP,
                CollisionNormal = normal,
                Collider = physicsObjectsByHandles[colliderPtr] as ICollider
            };
        }

        /// <summary>
        /// Same buffers and limit of 16 hits as CollideAllWithLine.
        /// </summary>
        private IEnumerable<CollisionResult> SweepAll(Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int> sweep)
        {
            // The sweep delegate receives hits, normals, material ids, collider handles and
            // capacity, in that order, and returns the hit count.
            const int bufferLength = 16;

            Vector3[] hits = new Vector3[bufferLength];
            Vector3[] normals = new Vector3[bufferLength];
            int[] materials = new int[bufferLength];
            IntPtr[] colliders = new IntPtr[bufferLength];

            int count = 0;
            unsafe
            {
                fixed (Vector3* hitsPtr = &hits[0])
                fixed (Vector3* normalsPtr = &normals[0])
                fixed (int* materialsPtr = &materials[0])
                fixed (IntPtr* collidersPtr = &colliders[0])
                {
                    count = sweep((IntPtr)hitsPtr, (IntPtr)normalsPtr, (IntPtr)materialsPtr, (IntPtr)collidersPtr, bufferLength);
                }
            }
            return GenerateCollisionResults(hits, normals, materials, colliders, count);
        }

        /// <summary>
        /// Overload for queries that return only collider handles. It is also lazy, so each handle
        /// is looked up when enumerated.
        /// </summary>
        private IEnumerable<ICollider> GenerateCollisionResults(IntPtr[] colliders, int count)
        {
            for (int i = 0; i < count; ++i)
            {
                yield return physicsObjectsByHandles[colliders[i]] as ICollider;
            }
        }

        /// <summary>
        /// Passes the collider's native handle and the displacement to the scene. As with the
        /// closest sweeps, the result carries no material.
        /// </summary>
        unsafe CollisionResult ICollisionHandler.CollideClosestWithCollider(ICollider collider, Vector3 displacement)
        {
            Vector3 hitP = Vector3.Zero;
            Vector3 normal = Vector3.Zero;
            IntPtr colliderPtr = IntPtr.Zero;

            if (this.DefaultPhysicsSceneComponent.CollideClosestWithCollider((collider as INativeReference).Self, displacement, (IntPtr)(&hitP), (IntPtr)(&normal), (IntPtr)(&colliderPtr)))
            {
                var result = new CollisionResult()
                {
                    Collided = true,
                    CollisionPoint = hitP,
                    CollisionNormal = normal,
                    Collider = physicsObjectsByHandles[colliderPtr] as ICollider
                };
                return result;
            }

            return CollisionResult.False;
        }

        #endregion

        public override void UpdatePhysics(float dt)
        {
            // The first call may find or create the default scene through the property getter.
            this.DefaultPhysicsSceneComponent.UpdatePhysics(dt);
        }

        public bool QueriesHitTriggers { get; set; }

        #region Native wrapper
        [TemplateIgnore(true)]
        IntPtr INativeReference.Self
        {
            // Every native wrapper reads the pointer here, so any call after CloseHandle zeroed it
            // throws ObjectDisposedException instead of passing a null pointer to native code.
            // With autoDestroy false the pointer is never zeroed, so this keeps returning it after
            // Dispose.
            get
            {
                if (self == IntPtr.Zero)
                {
                    throw new System.ObjectDisposedException("Object " + GetType().Name + " is disposed.");
                }
                return self;
            }
        }

        /// <summary>
        /// Raised once from Dispose2, before the native object is released, and only on the
        /// explicit Dispose path.
        /// </summary>
        protected event System.Action Disposing;

        /// <summary>
        /// With autoDestroy false the native object is not owned here: CloseHandle will not destroy
        /// it, and finalization is suppressed.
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

        private void CloseHandle()
        {
            // Zeroing the pointer after destruction makes a later Self access throw instead of
            // reusing a freed pointer.
            if (self != IntPtr.Zero && autoDestroy)
            {
                PhysicsComponent_Destruct(self);
                self = IntPtr.Zero;
            }
        }

        void IDisposable.Dispose()
        {
            Dispose2(true);
            // Suppressing the finalizer means the not-disposed warning appears only for objects
            // that were never disposed.
            GC.SuppressFinalize(this);
        }

        public void Dispose()
        {
            (this as IDisposable).Dispose();
        }

        protected virtual void Dispose2(bool disposing)
        {
            // The disposed flag makes repeated calls no-ops. Disposing runs before CloseHandle, so
            // its handlers can still use Self.
            if (!disposed)
            {
                if (disposing) { Disposing?.Invoke(); };
                CloseHandle();
                disposed = true;
            }
        }

        /// <summary>
        /// Prints a warning only; the native object is released only on the Dispose path.
        /// </summary>
        ~PhysicsComponent()
        {
            Console.WriteLine("WARNING: Object of type PhysicsComponent was not disposed");
        }

        protected virtual void ConstructNative(float toleranceLength, float toleranceSpeed)
        {
            InitSelf(PhysicsComponent_Construct(toleranceLength, toleranceSpeed), true);
        }

        public void SetActive([MarshalAs(UnmanagedType.U1)] bool active)
        {
            PhysicsComponent_SetActive((this as INativeReference).Self, active);
        }

        protected void OnStart_private()
        {
            PhysicsComponent_OnStart_private((this as INativeReference).Self);
        }

        protected void UpdatePhysics_private(float dt)
        {
            PhysicsComponent_UpdatePhysics_private((this as INativeReference).Self, dt);
        }

        protected unsafe void RegisterMaterial_private(int materialTypeId, Color colors)
        {
            IntPtr handle = (this as INativeReference).Self;
            // colors is a by-value copy on the stack, so this address is valid only for the
            // duration of the native call.
            IntPtr colorsPtr = (IntPtr)(&colors);
            PhysicsComponent_RegisterMaterial_private(handle, materialTypeId, colorsPtr);
        }

        protected void UnregisterMaterial_private(int materialTypeId)
        {
            PhysicsComponent_UnregisterMaterial_private((this as INativeReference).Self, materialTypeId);
        }

        protected void SetOnErrorCallback_private(OnErrorCallback onError)
        {
            PhysicsComponent_SetOnErrorCallback_private((this as INativeReference).Self, onError);
        }

        public void AddErrorMessageFilter(string messageFilter)
        {
            PhysicsComponent_AddErrorMessageFilter((this as INativeReference).Self, messageFilter);
        }

        public void RemoveErrorMessageFilter(string messageFilter)
        {
            PhysicsComponent_RemoveErrorMessageFilter((this as INativeReference).Self, messageFilter);
        }

        public void ClearErrorMessageFilters()
        {
            PhysicsComponent_ClearErrorMessageFilters((this as INativeReference).Self);
        }

        public string PVDHost
        {
            get
            {
                // Converts the native ANSI string to a managed one; Marshal.PtrToStringAnsi
                // returns null when the native pointer is zero.
                return Marshal.PtrToStringAnsi(PhysicsComponent_GetPVDHost((this as INativeReference).Self));
            }
            set
            {
                PhysicsComponent_SetPVDHost((this as INativeReference).Self, value);
            }
        }

        /// <summary>
        /// Read and written directly on the native object, with no managed copy.
        /// </summary>
        public int PVDPort
        {
            get
            {
                return PhysicsComponent_GetPVDPort((this as INativeReference).Self);
            }
            set
            {
                PhysicsComponent_SetPVDPort((this as INativeReference).Self, value);
            }
        }
        #endregion

    }
}
