/*
 * A home run derby match-complete state that replaces OnEnter and adds an overridable
 * EndHomeRunDerby, while still naming itself as its own next state.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateMatchComplete_HomeRunDerby : SimStateMatchComplete
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateMatchComplete_HomeRunDerby(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void EndHomeRunDerby()
		{
		}
	}
}
