/*
 * Lets screens subscribe to, leave and raise game events through extension methods on GameEvent,
 * with GameEvents.Gameplay giving the substitution event a readable path. Every listener sits in
 * one static dictionary keyed by event, whose lists keep subscription order, and Trigger calls
 * them in that order with the event, sender and arguments.
 */
using Game;
using System.Collections.Generic;

namespace UserInterface.Menus.Substitute
{
    public class GameEvents
    {
        public static GameEvents.GameplayType Gameplay { get; } = new GameEvents.GameplayType();

        public class GameplayType
        {
            public GameEvent AthletesSubstituted { get { return GameEvent.AthletesSubstituted; } }
        }
    }

    /// <summary>A game event's listener: the event, who sent it and its arguments.</summary>
    public delegate void GameEventListener(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args);

    /// <summary>The screens' listeners of game events, by event.</summary>
    public static class GameEventSubscriptions
    {
        /// <summary>
        /// Shared by the whole process: a listener stays registered until it is unsubscribed, even
        /// after its screen is gone.
        /// </summary>
        private static readonly Dictionary<GameEvent, List<GameEventListener>> listeners = new Dictionary<GameEvent, List<GameEventListener>>();

        public static void Subscribe(this GameEvent gameEvent, GameEventListener listener)
        {
            List<GameEventListener> list;
            if (!listeners.TryGetValue(gameEvent, out list))
                listeners[gameEvent] = list = new List<GameEventListener>();
            // Duplicates aren't checked, so a listener subscribed twice is called twice per
            // trigger.
            list.Add(listener);
        }

        public static void Unsubscribe(this GameEvent gameEvent, GameEventListener listener)
        {
            List<GameEventListener> list;
            // Unknown events and absent listeners change nothing; Remove drops only the first
            // match, so a listener added twice needs two calls.
            if (listeners.TryGetValue(gameEvent, out list))
                list.Remove(listener);
        }

        /// <summary>Calls the event's listeners (a copy of them: one may leave while called).</summary>
        public static void Trigger(this GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            List<GameEventListener> list;
            // An event that was never subscribed to, or whose list is now empty, calls nothing and
            // doesn't throw.
            if (listeners.TryGetValue(gameEvent, out list))
                foreach (var listener in list.ToArray())
                    listener(gameEvent, sender, args);
        }
    }
}
