/*
 * Stores log entries in a list and raises NewEntryAdded when EntryAdded is called. EntryAdded does
 * not store the entry itself: a subscriber such as the console viewer decides whether to call
 * SaveEntry, which drops the oldest entry once a positive cap is reached.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
	public class ConsoleLogger : ILoggerPlus
	{
		/// <summary>
		/// A value of -1 means no cap, because EntryLimitReached only applies when maxEntries is
		/// above zero.
		/// </summary>
		private const int MAX_ENTRIES_SAVED = -1;

		public event EventHandler<ConsoleLoggerEventArgs> NewEntryAdded;
		private readonly List<LogEntry> entryList = new List<LogEntry>();

        private int maxEntries;

		public ConsoleLogger(int maxEntries = MAX_ENTRIES_SAVED)
		{
			this.maxEntries = maxEntries;
		}

        public void SaveEntry(LogEntry entry)
		{
			if (EntryLimitReached())
			{
				entryList.RemoveAt(0);
			}
			entryList.Add(entry);
		}

		public ILoggerPlus Register(Action<ILogger> action)
		{
			action(this);
			return this;
		}

		/// <summary>
		/// Returns the stored list itself, so callers see later additions and any changes they make
		/// affect the logger.
		/// </summary>
		public List<LogEntry> GetEntries() => entryList;

		public void RemoveAllEntries() => entryList.Clear();

		public void EntryAdded(LogEntry entry) => OnEntryAdded(new ConsoleLoggerEventArgs(entry));
		
		private void OnEntryAdded(ConsoleLoggerEventArgs loggerEventArgs)
		{
			NewEntryAdded?.Invoke(this, loggerEventArgs);
		}
		
		/// <summary>
		/// For example, with maxEntries 3 and 3 stored entries this is true, so SaveEntry removes
		/// index 0 before adding and the count stays at 3.
		/// </summary>
		private bool EntryLimitReached() => maxEntries > 0 && !(entryList.Count < maxEntries);
	}

	public class ConsoleLoggerEventArgs : EventArgs
	{
		public LogEntry logEntry;
		public ConsoleLoggerEventArgs(LogEntry logEntry)
		{
			this.logEntry = logEntry;
		}
	}
}
