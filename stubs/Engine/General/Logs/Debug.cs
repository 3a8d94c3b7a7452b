// Stand-in: the engine's debug messages, written to the engine log.
using Ixtarex.Engine;

namespace Ixtarex.Logs
{
    public static class Debug
    {
        public static void PostWarning(string message)
        {
            Log.Warning(message);
        }
    }
}
