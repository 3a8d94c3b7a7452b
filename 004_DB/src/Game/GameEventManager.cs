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
