using Ixtarex.Sequences;

namespace Game
{
	/// <summary>
	/// Fires events and registers listeners against the one manager passed in at construction.
	/// </summary>
	public class GameEventTrigger
	{

#region Implementation
		
		GameEventManager m_gameEventManager;
		
#endregion
		
		public GameEventTrigger(GameEventManager manager)
		{
            // No setter exists, so the manager is fixed for the trigger's lifetime.
            m_gameEventManager = manager;
		}

		public virtual void TriggerEvent(GameEvent eventToTrigger, SharedObjectId sender, GameEventArgs args = null)
		{
		}

		public virtual void TriggerAndBroadcast(GameEvent eventToTrigger, SharedObjectId sender, GameEventArgs args = null)
		{
		}

		public void ListenForEvent(GameEvent listenForEvent, GameEventCallback callback)
		{
		}

		public void StopListeningToEvent(GameEvent listeningEvent, GameEventCallback callback)
		{
		}

		public void StopListeningToEvents(GameEventCallback callback)
		{
		}

		public void LogEvent(string logMessage)
		{
		}
	}
}
