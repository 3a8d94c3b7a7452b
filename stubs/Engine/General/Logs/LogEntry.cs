// Stand-in: one message of the engine log, with its level and where it was written.
using System;

namespace Ixtarex.Logs
{
    public partial class LogEntry
    {
        public LogEntry(LogLevel level, string file, string member, int line, string message, Exception exception = null)
        {
            Level = level;
            File = file;
            Member = member;
            Line = line;
            Message = message;
            Exception = exception;
            Time = DateTime.Now;
        }

        public LogLevel Level { get; }
        public string File { get; }
        public string Member { get; }
        public int Line { get; }
        public string Message { get; }
        public Exception Exception { get; }
        public DateTime Time { get; }

        /// <summary>The entry as one line: time, level, member and message.</summary>
        public string Text
        {
            get { return Time.ToString("HH:mm:ss.fff") + " [" + Level + "] " + Member + ": " + Message + (Exception != null ? " " + Exception.Message : ""); }
        }

        public override string ToString() { return Text; }
    }
}
