// Stand-in: an entry added to the engine's general log (Ixtarex.Log) at a given level, with where it
// was written: handed to the registered loggers and written to standard error.
using System;
using Ixtarex.Logs;

namespace Ixtarex
{
    public static partial class Log
    {
        public static void AddEntry(LogLevel level, string message, string category, object context, Exception exception, string file, string member, int line)
        {
            Settings.Hand(new LogEntry(level, file, member, line, message, exception));
            Console.Error.WriteLine("[" + level.ToString().ToLowerInvariant() + "]" + (category == null ? "" : " [" + category + "]") + " " + message
                + (exception == null ? "" : " " + exception.GetType().Name + ": " + exception.Message));
        }
    }
}
