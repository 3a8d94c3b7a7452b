/*
 * Closes a round: it reports RoundEnd and always moves back to RoundSetup, completing the loop
 * RoundSetup, Round, Pitching, Batting, RunBases, RoundEnd.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateRoundEnd : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRoundEnd(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.RoundEnd; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.RoundSetup;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnExit()
		{
		}
	}
}
