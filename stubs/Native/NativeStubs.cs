// Stand-in: resolves the native library names that the code imports ("NativePhysX", "NativeRecast",
// "__Internal") to the one C library that stubs/Native builds.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Ixtarex.NativeStubs
{
    public static class NativeStubs
    {
        public const string LibraryFile = "libixtarexnative.so";

        private static readonly string[] names = { "NativePhysX", "NativeRecast", "__Internal" };

        /// <summary>Points assembly's DllImports of the stand-in names at the C library; once per assembly.</summary>
        public static void Register(Assembly assembly)
        {
            try
            {
                NativeLibrary.SetDllImportResolver(assembly, Resolve);
            }
            catch (InvalidOperationException)
            {
                // A resolver is already set for this assembly.
            }
        }

        private static IntPtr Resolve(string name, Assembly assembly, DllImportSearchPath? path)
        {
            if (Array.IndexOf(names, name) < 0)
                return IntPtr.Zero;
            return NativeLibrary.Load(Path.Combine(AppContext.BaseDirectory, LibraryFile));
        }
    }
}
