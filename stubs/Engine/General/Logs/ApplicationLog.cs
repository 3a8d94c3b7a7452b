// Stand-in: the engine's application log, written to the engine log.
using Ixtarex.Engine;

namespace Ixtarex.Logs
{
    public static class ApplicationLog
    {
        public static void LogWarning(string message)
        {
            Log.Warning(message);
        }
    }
}
