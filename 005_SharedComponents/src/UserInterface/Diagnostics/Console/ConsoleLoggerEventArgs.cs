/*
 * Event data that carries one LogEntry, which ConsoleViewer reads as logEntry.
 */
using System;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
    public class ConsoleLoggerEventArgs : EventArgs
    {
        public ConsoleLoggerEventArgs(LogEntry logEntry)
        {
        }
    }
}
