/*
 * Implements ILoggerPlus with a per-instance entry limit that defaults to -1, the same value as
 * MAX_ENTRIES_SAVED. It exposes NewEntryAdded carrying a ConsoleLoggerEventArgs, which
 * ConsoleViewer subscribes to so it can draw each new entry.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
    public class ConsoleLogger : ILoggerPlus
    {
        private const int MAX_ENTRIES_SAVED = -1;

        private int maxEntries;

        public event EventHandler<ConsoleLoggerEventArgs> NewEntryAdded;

        public ConsoleLogger(int maxEntries = -1)
        {
        }

        public void SaveEntry(LogEntry entry)
        {
        }

        public void RemoveAllEntries()
        {
        }

        public void EntryAdded(LogEntry entry)
        {
        }

        private void OnEntryAdded(ConsoleLoggerEventArgs loggerEventArgs)
        {
        }
    }
}
