/*
 * Keeps one multicast handler per external event type, shared through a single lazily created
 * instance.
 */
using System.Collections.Generic;
using Game;

namespace MinorAchievementNamespace
{
    /// <summary>
    /// The listeners of the external sim events, one handler list per event type.
    /// </summary>
    public class EventManager
    {
        public delegate void GameEventHandler(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args);

        private static EventManager s_instance;
        private readonly Dictionary<ExternalEventType, GameEventHandler> m_listeners = new Dictionary<ExternalEventType, GameEventHandler>();

        public static EventManager GetInstance()
        {
            // The instance is created on the first call and reused after that.
            if (s_instance == null)
                s_instance = new EventManager();
            return s_instance;
        }

        public void AddListener(ExternalEventType eventType, GameEventHandler handler)
        {
            // When the type has no entry, handlers stays null, and null plus the handler is just
            // the handler.
            m_listeners.TryGetValue(eventType, out var handlers);
            m_listeners[eventType] = handlers + handler;
        }

        public void RemoveListener(ExternalEventType eventType, GameEventHandler handler)
        {
            if (m_listeners.TryGetValue(eventType, out var handlers))
                m_listeners[eventType] = handlers - handler;
        }
    }
}
