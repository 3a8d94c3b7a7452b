// Stand-in: the engine's log, written to standard error.
using System;

namespace Ixtarex.Engine
{
    public static partial class Log
    {
        public static void Info(string format, params object[] args) { Write("info", format, args); }
        public static void Info(Ixtarex.Logs.LogTag tag, string message) { Write("info", "[" + tag + "] " + message, null); }
        public static void Warning(string format, params object[] args) { Write("warning", format, args); }
        public static void Error(string format, params object[] args) { Write("error", format, args); }
        public static void Fatal(string format, params object[] args) { Write("fatal", format, args); }
        public static void Trace(string message) { Write("trace", message, null); }
        /// <summary>A line of the royal (ballistic) match's log.</summary>
        public static void LogBallistic(string message) { Write("ballistic", message, null); }

        /// <summary>Logs the message as an error when the condition does not hold.</summary>
        public static void Assert(bool condition, string message)
        {
            if (!condition)
                Write("assert", message, null);
        }

        private static void Write(string level, string format, object[] args)
        {
            Console.Error.WriteLine("[" + level + "] " + (args == null || args.Length == 0 ? format : string.Format(format, args)));
        }
    }
}
