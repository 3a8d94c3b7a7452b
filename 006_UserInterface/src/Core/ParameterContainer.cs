using System;
using System.Collections.Generic;
using Ixtarex.Casper.Utility;

namespace UserInterface.Core
{
    /// <summary>Named values a menu is loaded with.</summary>
    public class ParameterContainer
    {
        /// <summary>The key of the parameters of the menu to return to.</summary>
        public const string KEY_PARENT = "Parent";

        /// <summary>The key of the message a popup shows.</summary>
        public const string KEY_MESSAGE = "Message";

        /// <summary>The key of what a popup calls back when it is answered.</summary>
        public const string KEY_CALLBACK = "Callback";

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public ParameterContainer()
        {
        }

        /// <summary>The parameters of a popup: its message and what it calls back.</summary>
        public ParameterContainer(string message, Action<ProgressTimer, object> callback)
        {
            SetParameter(KEY_MESSAGE, message);
            SetParameter(KEY_CALLBACK, callback);
        }

        /// <summary>The parameters of a popup whose answer calls back with no arguments.</summary>
        public ParameterContainer(string message, Action callback)
        {
            SetParameter(KEY_MESSAGE, message);
            SetParameter(KEY_CALLBACK, callback);
        }

        public void SetParameter<T>(string key, T value)
        {
            _values[key] = value;
        }

        /// <summary>The value under the key, or the default of T when there is none of that type.</summary>
        public T GetParameter<T>(string key)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is T ? (T)value : default(T);
        }

        public bool HasParameter(string key)
        {
            return _values.ContainsKey(key);
        }
    }
}
