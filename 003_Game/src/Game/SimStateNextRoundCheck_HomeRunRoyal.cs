/*
 * A round check for the home run royal mode: it reports RoyalNextRoundCheck and always moves on to
 * RoundSetup, so after it the usual RoundSetup, Round, Pitching chain resumes.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateNextRoundCheck_HomeRunRoyal : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateNextRoundCheck_HomeRunRoyal(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.RoyalNextRoundCheck; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.RoundSetup;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}
	}
}
