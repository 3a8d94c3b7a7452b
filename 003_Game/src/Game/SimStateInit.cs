/*
 * The first state in the chain: it reports Init and always hands on to InningSetup, which leads to
 * RoundSetup, Round and Pitching in turn.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateInit : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateInit(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.Init; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.InningSetup;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}
	}
}
