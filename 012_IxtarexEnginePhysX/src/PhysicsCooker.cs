/*
 * Wraps a native cooker created from the native handle of the world's PhysicsComponent, with the
 * same ownership pattern as the other wrappers: Self throws once the handle is released, Dispose
 * releases it once, and the finalizer only warns. The three cook calls pass caller-owned vertex,
 * index or height pointers and their counts straight through and report success as a one-byte
 * bool. GetBufferSize and GetBuffer pass through to the same native object, and the caller
 * supplies the destination pointer.
 */
using Ixtarex.Engine;
using Ixtarex.Templates;
using System;
using System.Runtime.InteropServices;

namespace Ixtarex.Engine.PhysX
{
    public class PhysicsCooker : IDisposable, INativeReference
    {
        [TemplateIgnore(true)]
        private IntPtr self;
        private bool disposed;
        private bool autoDestroy = true;

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsCooker_Destruct(IntPtr self);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr PhysicsCooker_Construct(IntPtr physics);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsCooker_GetBufferSize(IntPtr self);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsCooker_GetBuffer(IntPtr self, IntPtr buffer);
        /// <summary>
        /// I1 return marshaling matches a one-byte native bool; default bool marshaling would read
        /// four bytes.
        /// </summary>
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool PhysicsCooker_CookTriangleMeshGeometry(IntPtr self, IntPtr vector3buf, int vector3count, IntPtr triangleIndices, int indiceCount);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool PhysicsCooker_CookConvexMeshGeometry(IntPtr self, IntPtr vector3buf, int vector3count);
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool PhysicsCooker_CookHeightField(IntPtr self, int columns, int rows, IntPtr values);
        /// <summary>
        /// The world's global physics must be a PhysicsComponent, because otherwise GetPhysics
        /// yields null and reading Self throws NullReferenceException. If that component is
        /// disposed, Self throws ObjectDisposedException.
        /// </summary>
        public PhysicsCooker(World world)
        {
            ConstructNative((world.GetPhysics() as INativeReference).Self);
        }
        [TemplateIgnore(true)]
        IntPtr INativeReference.Self
        {
            get
            {
                if(self == IntPtr.Zero)
                {
                    throw new System.ObjectDisposedException("Object " + GetType().Name + " is disposed.");
                }
                return self;
            }
        }
        protected event System.Action Disposing;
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
            // Zeroes the pointer after destruction, so Self throws afterwards. With autoDestroy
            // false, nothing is destroyed or zeroed.
            if (self != IntPtr.Zero && autoDestroy)
            {
                PhysicsCooker_Destruct(self);
                self = IntPtr.Zero;
            }
        }
        void IDisposable.Dispose()
        {
            Dispose2(true);
            GC.SuppressFinalize(this);
        }
        public void Dispose()
        {
            (this as IDisposable).Dispose();
        }
        /// <summary>
        /// Repeated calls are no-ops, and Disposing runs before the native object is released.
        /// </summary>
        protected virtual void Dispose2(bool disposing)
        {
            if (!disposed)
            {
                if (disposing) { Disposing?.Invoke(); };
                CloseHandle();
                disposed = true;
            }
        }
        ~PhysicsCooker()
        {
            Console.WriteLine("WARNING: Object of type PhysicsCooker was not disposed");
        }
        protected virtual void ConstructNative(IntPtr physics) 
        {
            InitSelf(PhysicsCooker_Construct(physics), true);
        }
        public int GetBufferSize()
        {
            return PhysicsCooker_GetBufferSize((this as INativeReference).Self);
        }
        /// <summary>
        /// The caller owns the memory behind buffer and must size it for what the native side
        /// writes; GetBufferSize is the only size this wrapper exposes.
        /// </summary>
        public void GetBuffer(IntPtr buffer)
        {
            PhysicsCooker_GetBuffer((this as INativeReference).Self, buffer);
        }
        /// <summary>
        /// The pointed-to data must stay valid and unmoved for the whole call; the counts are
        /// passed unchanged.
        /// </summary>
        public bool CookTriangleMeshGeometry(IntPtr vector3buf, int vector3count, IntPtr triangleIndices, int indiceCount)
        {
            return PhysicsCooker_CookTriangleMeshGeometry((this as INativeReference).Self, vector3buf, vector3count, triangleIndices, indiceCount);
        }
        public bool CookConvexMeshGeometry(IntPtr vector3buf, int vector3count)
        {
            return PhysicsCooker_CookConvexMeshGeometry((this as INativeReference).Self, vector3buf, vector3count);
        }
        public bool CookHeightField(int columns, int rows, IntPtr values)
        {
            return PhysicsCooker_CookHeightField((this as INativeReference).Self, columns, rows, values);
        }
    }
}
