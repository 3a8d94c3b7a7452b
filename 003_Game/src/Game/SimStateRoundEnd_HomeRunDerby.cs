/*
 * A home run derby round end that inherits from SimStateBase rather than SimStateRoundEnd, yet
 * reports the same RoundEnd type and RoundSetup successor; only OnEnter is its own.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateRoundEnd_HomeRunDerby : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRoundEnd_HomeRunDerby(ActionSim sim, params SimActionHandler[] actionHandlers)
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
	}
}
