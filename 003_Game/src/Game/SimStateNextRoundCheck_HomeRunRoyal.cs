using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	/// <summary>
	/// Derives from SimStateBase directly, not from any other round state.
	/// </summary>
	public class SimStateNextRoundCheck_HomeRunRoyal : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateNextRoundCheck_HomeRunRoyal(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}
	}
}
