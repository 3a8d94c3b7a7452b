/*
 * Prepares a round: it reports RoundSetup and always moves on to Round. RoundEnd,
 * RoyalNextRoundCheck and InningSetup all name it as their successor. NextBatter is virtual for
 * variants to replace.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateRoundSetup : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRoundSetup(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.RoundSetup; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.Round;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnExit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void NextBatter()
		{
		}
	}
}
