using System;

namespace Game
{
	[Serializable]
	public abstract class GameEventArgs
	{
#region Factory
		
		public class GameEventArgFactory
		{
		}
#endregion
		
		public int eventId;
        public float eventStartTime;
        public GameStateType stateCreatedIn;
        public GameStateType stateTriggeredIn;

        /// <summary>
        /// Hook for subclasses to take values from updated args; the base does nothing.
        /// </summary>
        public virtual void ModifyArgs(GameEventArgs updatedArgs)
        {
            
        }

		/// <summary>
		/// Private, so id and start time can only be stamped from inside this class.
		/// </summary>
		void Init(int currentEventId, float eventTime)
		{
            eventId = currentEventId;
            eventStartTime = eventTime;
        }

        protected GameEventArgs()
		{

		}
	}
}
