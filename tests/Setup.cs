using Xunit;

// The engine and the tracking providers are process-wide, as on the device: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Points the game's DllImports (and the tests' own) at the stand-in C library, as the start does; before
    /// any test, as the engine starts its sound system with each application.</summary>
    public static class Native
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Register()
        {
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(XaLaunchANMP.XamarinMainActivity).Assembly);
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(Native).Assembly);
        }
    }
}
