using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	/// <summary>
	/// Derives from SimStateBase directly, so SimStateRoundEnd's OnEnter and OnExit never run for
	/// this state.
	/// </summary>
	public class SimStateRoundEnd_HomeRunDerby : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRoundEnd_HomeRunDerby(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}
	}
}
