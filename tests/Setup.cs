using Xunit;

// The engine and the tracking providers are process-wide, as on the device: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Points the game's DllImports at the stand-in C library, as the start does.</summary>
    public static class Native
    {
        public static void Register()
        {
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(XaLaunchANMP.XamarinMainActivity).Assembly);
        }
    }
}
