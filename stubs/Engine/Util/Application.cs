// Stand-in: the engine's application data store (the device's saved preferences), kept in memory.
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public static partial class ApplicationContext
    {
        public static readonly DataStore Data = new DataStore();

        public partial class DataStore
        {
            private readonly Dictionary<string, string> values = new Dictionary<string, string>();

            public void Put(string key, string value)
            {
                values[key] = value;
            }

            public string Get(string key, string defaultValue)
            {
                return values.TryGetValue(key, out var v) ? v : defaultValue;
            }

            public bool Get(string key, bool defaultValue)
            {
                return values.TryGetValue(key, out var v) && bool.TryParse(v, out var b) ? b : defaultValue;
            }

            public IReadOnlyDictionary<string, string> All
            {
                get { return values; }
            }
        }
    }

    /// <summary>A named analytics event with its parameters.</summary>
    public partial class GenericTrackingEvent
    {
        public GenericTrackingEvent(string eventName, Dictionary<string, object> eventParams)
        {
            EventName = eventName;
            EventParams = eventParams ?? new Dictionary<string, object>();
        }

        public string EventName { get; }
        public Dictionary<string, object> EventParams { get; }
    }
}
