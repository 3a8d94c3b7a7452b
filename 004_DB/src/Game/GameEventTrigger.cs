/*
 * Thin front end over a GameEventManager that other code holds to fire events and to subscribe
 * callbacks. TriggerEvent delivers only to local listeners. TriggerAndBroadcast goes through the
 * manager's broadcast, which may drop some menu events during a system action before it
 * dispatches.
 */
using Ixtarex.Sequences;

namespace Game
{
	public class GameEventTrigger
	{

#region Implementation
		
		GameEventManager m_gameEventManager;
		
#endregion
		
		public GameEventTrigger(GameEventManager manager)
		{
            m_gameEventManager = manager;
		}

		/// <summary>Delivers the event to this game's listeners.</summary>
		public virtual void TriggerEvent(GameEvent eventToTrigger, SharedObjectId sender, GameEventArgs args = null)
		{
			// The message constructor takes no sender, so it is set in the initializer. Args may
			// still be null here.
			m_gameEventManager.Dispatch(new GameEventMessage(eventToTrigger, args) { sender = sender });
		}

		/// <summary>Delivers the event here and to every player, through the manager's broadcast.</summary>
		public virtual void TriggerAndBroadcast(GameEvent eventToTrigger, SharedObjectId sender, GameEventArgs args = null)
		{
			m_gameEventManager.BroadcastGameEvent(eventToTrigger, sender, args);
		}

		public void ListenForEvent(GameEvent listenForEvent, GameEventCallback callback)
		{
			// The enum's name is the listener key, matching gameEventType, which GameEventMessage
			// fills from the same ToString.
			m_gameEventManager.AddListener(listenForEvent.ToString(), callback);
		}

		public void StopListeningToEvent(GameEvent listeningEvent, GameEventCallback callback)
		{
			m_gameEventManager.RemoveListener(listeningEvent.ToString(), callback);
		}

		public void StopListeningToEvents(GameEventCallback callback)
		{
			// A null event type makes the manager remove this callback from every event's list.
			m_gameEventManager.RemoveListener(null, callback);
		}

		public void LogEvent(string logMessage)
		{
			Ixtarex.Engine.Log.Info("[GameEvent] {0}", logMessage);
		}
	}
}
