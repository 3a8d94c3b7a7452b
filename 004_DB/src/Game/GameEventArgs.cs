/*
 * Base class for every game event payload, holding an id, a start time and the game states it was
 * created and triggered in. The nested factory builds the default payload and stamps it, so ids
 * and times come from one counter and one clock per factory.
 */
using System;

namespace Game
{
	[Serializable]
	public abstract class GameEventArgs
	{
#region Factory
		
		public class GameEventArgFactory
		{
			/// <summary>
			/// Starts at zero, and Create pre-increments it, so the first event gets id 1, the next
			/// 2, and so on.
			/// </summary>
			private int m_lastEventId;
			/// <summary>
			/// Starts when the factory is built, so stamped times are seconds since then.
			/// </summary>
			private readonly System.Diagnostics.Stopwatch m_clock = System.Diagnostics.Stopwatch.StartNew();

			/// <summary>The default arguments of an event: none, stamped with the next id and the time.</summary>
			public GameEventArgs Create(GameEvent eventType)
			{
				GameEventArgs args = new StandardEventArgs.EmptyArg();
				// Init is private to GameEventArgs but can be called here because the factory is
				// nested inside it.
				args.Init(++m_lastEventId, (float)m_clock.Elapsed.TotalSeconds);
				return args;
			}
		}
#endregion
		
		public int eventId;
        public float eventStartTime;
        public GameStateType stateCreatedIn;
        public GameStateType stateTriggeredIn;

        public virtual void ModifyArgs(GameEventArgs updatedArgs)
        {
            
        }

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
