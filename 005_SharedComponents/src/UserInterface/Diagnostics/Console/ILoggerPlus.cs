/*
 * Extends ILogger with stored entries that can be saved, listed and cleared, a new-entry event and
 * a chainable Register.
 */
using Ixtarex.Logs;
using System;
using System.Collections.Generic;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
    public interface ILoggerPlus : ILogger
    {
        event EventHandler<ConsoleLoggerEventArgs> NewEntryAdded;

        void SaveEntry(LogEntry entry);

        ILoggerPlus Register(Action<ILogger> action);

        List<LogEntry> GetEntries();

        void RemoveAllEntries();
    }
}
