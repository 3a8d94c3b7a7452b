using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	/// <summary>
	/// Base init state; the home run derby variant overrides OnEnter.
	/// </summary>
	public class SimStateInit : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateInit(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}
	}
}
