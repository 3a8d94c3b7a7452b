using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SharedComponents.UserInterface.Diagnostics.Stats
{
    /// <summary>
    /// Holds logged messages, each keyed by an id and optionally tagged with a category that the
    /// overlay can filter on.
    /// </summary>
    public class StatsLogger
    {
        /// <summary>
        /// Gets the default logger instance.
        /// </summary>
        public static StatsLogger Instance
        {
            // The first access creates the logger, and every later access returns that same
            // object.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _instance ?? (_instance = new StatsLogger()); }
        }

        #region Fields

        /// <summary>
        /// Set only by the first read of Instance. The constructor is public, so other loggers can
        /// exist beside this default one.
        /// </summary>
        private static StatsLogger _instance;
        private readonly object _token;
        private readonly LinkedList<LoggedMessage> _messages;
        private readonly Dictionary<string, string> _dictionary;

        #endregion // Fields

        /// <summary>
        /// Removes a log with specified id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(string id)
        {
        }

        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="text">Text to be displayed.</param>
        /// <param name="id">Id of that log.</param>
        /// <param name="priority">Priority of that log. This influences ordering of different log message.</param>
        /// <param name="category">Category of the logs allows filtering.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string text, string id, int? priority = null, string category = null)
        {
        }

        /// <summary>
        /// Checks if specified category is already in a dictionary. If not, it adds it.
        /// </summary>
        /// <param name="category">Category of which we want to check.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCategory(string category)
        {
        }

        /// <summary>
        /// Public, so callers can keep their own logger instead of sharing Instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsLogger()
        {
        }

        /// <summary>
        /// An entry keyed by its id. Text, priority and category have setters, so a repeated log
        /// with the same id can change an existing entry in place.
        /// </summary>
        private class LoggedMessage
        {
            /// <summary>
            /// The id is readonly and fixed at construction, so it stays a stable key for the
            /// entry.
            /// </summary>
            private readonly string _id;
            private string _text;
            private int _priority;
            private string _category;

            public string Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _id; }
            }

            public string Text
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _text = value;
                }
            }

            public int Priority
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this._priority = value;
                }
            }

            public string Category
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { this._category = value; }
            }

            /// <summary>
            /// Priority is a plain int here, while Log accepts int?, so a missing priority has to
            /// become a concrete value before an entry is built.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LoggedMessage(string text, string id, int priority, string category)
            {
            }

        }
    }
}
