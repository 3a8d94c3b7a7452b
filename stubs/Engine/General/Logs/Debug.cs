// Stand-in: the engine's debug messages, written to the engine log.
using System;

namespace Ixtarex.Engine
{
    public static class Debug
    {
        public static void PostWarning(string message)
        {
            Ixtarex.Engine.Log.Warning(message);
        }

        public static void Log(object message)
        {
            Ixtarex.Engine.Log.Info(Convert.ToString(message));
        }

        public static void LogWarning(object message)
        {
            Ixtarex.Engine.Log.Warning(Convert.ToString(message));
        }

        public static void LogError(object message)
        {
            Ixtarex.Engine.Log.Error(Convert.ToString(message));
        }

        public static void LogException(Exception exception)
        {
            Ixtarex.Engine.Log.Error(Convert.ToString(exception));
        }
    }
}
