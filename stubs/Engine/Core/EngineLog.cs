// Stand-in: the engine's console output, where its native log would go.
using System;

namespace Ixtarex.Engine
{
    /// <summary>Writes the stand-in engine's own messages to standard output.</summary>
    public static class EngineLog
    {
        public static void Info(string tag, string message)
        {
            Console.WriteLine("[" + tag + "] " + message);
        }
    }
}
