// Stand-in: the loggers that the engine's general log (Ixtarex.Log) hands each entry to, as a console
// or a log tunnel registers them with Log.Settings.AddLogger.
using System.Collections.Generic;
using Ixtarex.Logs;

namespace Ixtarex
{
    public static partial class Log
    {
        public static class Settings
        {
            private static readonly List<ILogger> Loggers = new List<ILogger>();

            public static void AddLogger(ILogger logger)
            {
                lock (Loggers)
                {
                    if (!Loggers.Contains(logger))
                        Loggers.Add(logger);
                }
            }

            public static void RemoveLogger(ILogger logger)
            {
                lock (Loggers)
                    Loggers.Remove(logger);
            }

            internal static void Hand(LogEntry entry)
            {
                ILogger[] loggers;
                lock (Loggers)
                    loggers = Loggers.ToArray();
                foreach (var logger in loggers)
                    logger.EntryAdded(entry);
            }
        }

        private static LogLevel LevelOf(string level)
        {
            switch (level)
            {
                case "debug": return LogLevel.Debug;
                case "info": return LogLevel.Info;
                case "warning": return LogLevel.Warning;
                default: return LogLevel.Error;
            }
        }
    }
}
