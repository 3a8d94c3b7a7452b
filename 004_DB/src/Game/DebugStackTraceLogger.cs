using System.Collections.Generic;

using Ixtarex.Engine;
using Jeeves;
using JeevesFramework;

using System.Diagnostics;

namespace Game
{
    /// <summary>
    /// This class allows developers to debug Stack Trace of an object,
    /// especially a destroyed one. The motivation is mostly to figure out why some
    /// objects have been destroyed.
    /// This will show up data in Logcat, Xcode or whatever... only for logging purposes.
    /// </summary>
    public static class DebugStackTraceLogger
    {
        /// <summary>
        /// Logs a call on owner to a file and, when enabled, to the engine log with a stack trace.
        /// </summary>
        public static void Log<T>(
            T owner,
            string identifier,
            string additionalInfo = "",
            bool logToOutputFile = true,
            string outputLogFileName = ""
        )
        {
            if(logToOutputFile)
            {
                // The file line holds only owner and identifier; additionalInfo goes only to the
                // engine log.
                DebugStackTraceLogger.LogToOutputFile<T>(
                    owner,
                    "Executing "+owner+'.'+identifier+"...",
                    outputLogFileName,
                    BBRSettings.Debugging.OutputLogData
                );
            }

            // The engine log and its stack trace are written only when LogMask.GetLog(9) returns
            // true.
            if (LogMask.GetLog(9))
            {
                Ixtarex.Engine.Log.Debug(owner, "Executing ", owner, ".", identifier, "...{", additionalInfo, "}\n", StackTraceLogger.FormattedStackTrace(1, 0, 10, false), "\n");
            }
        }

        private static void LogToOutputFile<T>(
            T owner,
            string message,
            string outputLogFilename,
            Util.DropOutStack<string> logHandler
        ) {}
    }
}
