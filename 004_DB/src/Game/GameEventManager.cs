using Ixtarex.Sequences;

namespace Game
{
#region Delegates

	/// <summary>
	/// Listener signature; each callback receives the whole message describing the event that
	/// fired.
	/// </summary>
	public delegate void GameEventCallback(GameEventMessage eventCalled);

#endregion

	public class GameEventManager
	{

#region Constants

		public const int CLIENT_EVENT_ID_OFFSET = 1000000;

#endregion

#region Publicly Accessible Data

#endregion

#region Implementation

		protected int m_currentEventId = 0;
		protected GameEventTrigger m_broadcastTrigger;

		GameEventArgs.GameEventArgFactory m_eventArgsFactory = null;

		readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<GameEventCallback>> m_listeners =
			new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<GameEventCallback>>();
		
#endregion

		public GameEventManager()
		{
			m_eventArgsFactory = new GameEventArgs.GameEventArgFactory();
			m_broadcastTrigger = new GameEventTrigger(this);
		}

#region Listeners

		internal void AddListener(string eventType, GameEventCallback callback)
		{
			if (!m_listeners.TryGetValue(eventType, out var callbacks))
			{
				m_listeners[eventType] = callbacks = new System.Collections.Generic.List<GameEventCallback>();
			}
			if (!callbacks.Contains(callback))
			{
				callbacks.Add(callback);
			}
		}

		/// <summary>A null event type removes the callback from every event.</summary>
		internal void RemoveListener(string eventType, GameEventCallback callback)
		{
			foreach (var pair in m_listeners)
			{
				if (eventType == null || pair.Key == eventType)
				{
					pair.Value.Remove(callback);
				}
			}
		}

		/// <summary>Calls each listener of the message's event, in the order they listened.</summary>
		internal void Dispatch(GameEventMessage message)
		{
			if (m_listeners.TryGetValue(message.gameEventType, out var callbacks))
			{
				foreach (var callback in callbacks.ToArray())
				{
					callback(message);
				}
			}
		}

#endregion

#region Brodcasting to Multiple Players

		/// <summary>
		/// Broadcast a game event to all local and remote players.
		/// All remote players will received the event off the server in a cross platform fashion.
		/// </summary>
		/// <param name="eventToTrigger">The game event to broadcast.</param>
		public void BroadcastGameEvent(GameEvent eventToTrigger, SharedObjectId sender, GameEventArgs args = null)
		{
			// blocking menu events until system hands control back
			if(ManagerLocator.Innings.IsSystemAction &&
					((eventToTrigger >= GameEvent.BackMenu &&
						eventToTrigger <= GameEvent.NavigateSubGroup) ||
						eventToTrigger == GameEvent.OnGameSparksLoginComplete ||
						eventToTrigger == GameEvent.OnGameSparksLoginFailure))
			{
				// While the innings is in a system action, menu events from BackMenu through
				// NavigateSubGroup and both login results are dropped silently; nothing queues
				// them for later.
				return;
			}

			// With no arguments given, the factory builds a default set for this event type, so
			// callers may omit args.
			m_broadcastTrigger.TriggerEvent(eventToTrigger, sender, args ?? m_eventArgsFactory.Create(eventToTrigger));
		}
#endregion
	}
}
