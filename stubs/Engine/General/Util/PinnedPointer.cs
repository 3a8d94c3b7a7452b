// Stand-in: the engine's pinned pointer, which keeps an array in place while native code reads
// it, until disposed.
using System;
using System.Runtime.InteropServices;

namespace Ixtarex.Util
{
    public sealed class PinnedPointer : IDisposable
    {
        private GCHandle handle;

        public PinnedPointer(object data)
        {
            handle = GCHandle.Alloc(data, GCHandleType.Pinned);
        }

        public static explicit operator IntPtr(PinnedPointer pointer)
        {
            return pointer.handle.AddrOfPinnedObject();
        }

        public void Dispose()
        {
            if (handle.IsAllocated)
                handle.Free();
        }
    }
}
