/*
 * A home run derby Init state; SimStateInit declares no OnExit, so this OnExit overrides
 * SimStateBase's directly, while OnEnter overrides SimStateInit's.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateInit_HomeRunDerby : SimStateInit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateInit_HomeRunDerby(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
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
