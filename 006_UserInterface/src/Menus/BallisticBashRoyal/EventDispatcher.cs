/*
 * Keeps one multicast handler per event name in a static dictionary, shared by the whole process.
 * AddEventListener and RemoveEventListener combine or split delegates under a name, and
 * DispatchEvent invokes whatever is registered. Registrations stay until they are removed, so
 * every listener that is added needs a matching removal.
 */
using System;
using System.Collections.Generic;

namespace UserInterface.Menus.BallisticBashRoyal
{
    /// <summary>The royal menus' events by name: listeners are handed the event's value (or the event) as sender.</summary>
    public static class EventDispatcher
    {
        private static readonly Dictionary<string, EventHandler> Listeners = new Dictionary<string, EventHandler>();

        public static void AddEventListener(string type, EventHandler listener)
        {
            // For a new name TryGetValue leaves listeners null, and null plus the listener gives
            // the listener alone. Adding the same listener twice makes it run twice.
            Listeners.TryGetValue(type, out EventHandler listeners);
            Listeners[type] = listeners + listener;
        }

        public static void RemoveEventListener(string type, EventHandler listener)
        {
            if (Listeners.TryGetValue(type, out EventHandler listeners))
                Listeners[type] = listeners - listener;
        }

        public static void DispatchEvent(string type, object value)
        {
            if (Listeners.TryGetValue(type, out EventHandler listeners))
                listeners?.Invoke(value, EventArgs.Empty);
        }

        public static void DispatchEvent(DataEvent dataEvent)
        {
            DispatchEvent(dataEvent.Type, dataEvent);
        }
    }
}
