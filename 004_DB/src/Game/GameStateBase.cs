/*
 * Abstract base for game states. Subclasses must supply StateType and GetNextState. OnEnter,
 * OnExit and Update are empty virtuals that a state overrides only when it needs them.
 */
using System.Collections.Generic;

namespace Game
{
	public abstract class GameStateBase : IGameState
	{
		public abstract GameStateType StateType { get; }
	    protected List<IGameStateHandler> m_sharedHandlers = null;

		public abstract GameStateType GetNextState();
        public virtual string StateName { get; }
        public virtual float TimeScale { get; }

	    public virtual void OnEnter(GameStateType previousState)
		{
		}

        public virtual void OnExit()
        {
        }

        public virtual void Update(float dt)
        {
        }

        public void AddHandler(IGameStateHandler handler)
        {
        }
    }
}
