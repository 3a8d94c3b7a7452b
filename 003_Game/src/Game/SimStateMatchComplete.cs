/*
 * The final state of a match, reporting MatchComplete.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateMatchComplete : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateMatchComplete(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.MatchComplete; }
		}

		/// <summary>
		/// Returns MatchComplete itself, so asking for the next state keeps the machine here rather
		/// than starting another round.
		/// </summary>
		public override GameStateType GetNextState()
		{
			return GameStateType.MatchComplete;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}
	}
}
