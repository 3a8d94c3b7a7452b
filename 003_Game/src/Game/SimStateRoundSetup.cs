using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	/// <summary>
	/// Round setup state; NextBatter is virtual so subclasses can change batter order.
	/// </summary>
	public class SimStateRoundSetup : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRoundSetup(ActionSim sim, params SimActionHandler[] actionHandlers)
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void NextBatter()
		{
		}
	}
}
