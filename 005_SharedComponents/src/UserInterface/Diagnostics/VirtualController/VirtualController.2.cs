using static Ixtarex.Engine.InputManager;
using System;
using System.Collections.Generic;

namespace SharedComponents.UserInterface.Diagnostics.VirtualController
{
    public class VirtualController
    {
        private readonly Dictionary<Action, ControlScheme> _dictionary = new Dictionary<Action, ControlScheme>();

        private static VirtualController _instance;
        public static VirtualController Instance
        {
            get
            {
                return _instance ?? (_instance = new VirtualController());
            }
        }

        public void Bind(Action action, Key key, string tapSequence = null)
        {
            // Delegate keys compare by target and method, so binding an equal delegate again
            // replaces its earlier scheme instead of adding a second binding.
            _dictionary[action] = new ControlScheme(key, tapSequence);
        }

        public void Unbind(Action action)
        {
            _dictionary.Remove(action);
        }

        internal bool ProcessInput(Key key)
        {
            bool attemptedTrigger = false;
            foreach (KeyValuePair<Action, ControlScheme> entry in _dictionary)
            {
                if (entry.Value.key == key && IsDevices(entry.Key))
                {
                    attemptedTrigger = true;
                    // A callback that calls Bind or Unbind here changes the dictionary during
                    // enumeration, which makes the loop throw InvalidOperationException.
                    entry.Key.Invoke();
                }
            }
            return attemptedTrigger;
        }

        internal bool ProcessInput(Checker checker)
        {
            bool attemptedTrigger = false;
            foreach (KeyValuePair<Action, ControlScheme> entry in _dictionary)
            {
                // Bindings made without a tap sequence pass null here, so the checker must handle
                // null.
                if (IsDevices(entry.Key) && checker(entry.Value.tapSequence))
                {
                    attemptedTrigger = true;
                    entry.Key.Invoke();
                }
            }
            return attemptedTrigger;
        }

        internal delegate bool Checker(string tapSequence);

        /// <summary>
        /// The device's keys and taps run what a world that the device shows bound. In Host mode a headless
        /// server world in the process binds its components' keys here too; it has no device.
        /// </summary>
        private static bool IsDevices(Action action)
        {
            return (action.Target as Ixtarex.Engine.Component)?.World?.Headless != true;
        }

        private struct ControlScheme
        {
            public readonly Key key;
            public readonly string tapSequence;

            public ControlScheme(Key key, string tapSequence)
            {
                this.key = key;
                this.tapSequence = tapSequence;
            }
        }
    }
}
