// Stand-in: the engine's general log (Ixtarex.Log), written to standard error with its level and category.
using System;
using System.Runtime.CompilerServices;

namespace Ixtarex
{
    public static partial class Log
    {
        public static void Debug(string message, string category = null, object context = null, Exception exception = null, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Write("debug", message, category, context, exception);
        }

        public static void Info(string message, string category = null, object context = null, Exception exception = null, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Write("info", message, category, context, exception);
        }

        public static void Warning(string message, string category = null, object context = null, Exception exception = null, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Write("warning", message, category, context, exception);
        }

        public static void Error(string message, string category = null, object context = null, Exception exception = null, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Write("error", message, category, context, exception);
        }

        public static void Error(string message, Exception e, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Write("error", message, null, null, e);
        }

        public static void Fatal(string message, string category = null, object context = null, Exception exception = null, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Write("fatal", message, category, context, exception);
        }

        public static void ErrorWhen(bool condition, string message, string category = null, object context = null, Exception exception = null, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            if (condition)
                Write("error", message, category, context, exception);
        }

        public static void Assert(bool condition, string message = null, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            if (!condition)
                Write("error", "Assertion failed in " + member + " (" + file + ":" + line + ")" + (message == null ? "" : ": " + message), null, null, null);
        }

        private static void Write(string level, string message, string category, object context, Exception exception)
        {
            Settings.Hand(new Ixtarex.Logs.LogEntry(LevelOf(level), null, null, 0, message, exception));
            Console.Error.WriteLine("[" + level + "]" + (category == null ? "" : " [" + category + "]") + " " + message
                + (context == null ? "" : " (" + context + ")") + (exception == null ? "" : " " + exception.GetType().Name + ": " + exception.Message));
        }
    }
}
