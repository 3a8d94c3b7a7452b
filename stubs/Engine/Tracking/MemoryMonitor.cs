// Stand-in: the engine's video memory counters. Nothing is drawn and no video memory is taken here,
// so both are 0.
namespace Ixtarex.Engine
{
    public static class MemoryMonitor
    {
        public static long GetTextureVRAM()
        {
            return 0;
        }

        public static long GetBufferVRAM()
        {
            return 0;
        }
    }
}
