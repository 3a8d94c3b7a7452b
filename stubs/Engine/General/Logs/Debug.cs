// Stand-in: the engine's debug messages, written to the engine log.
using System;

namespace Ixtarex.Engine
{
    /// <summary>The engine's channels of debug messages.</summary>
    public enum DebugTag
    {
        Engine,
        Game,
    }

    public static class Debug
    {
        /// <summary>An error meant for developers, under its channel's name.</summary>
        public static void ErrDev(DebugTag tag, string message)
        {
            Ixtarex.Engine.Log.Error("[" + tag + "] " + message);
        }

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
