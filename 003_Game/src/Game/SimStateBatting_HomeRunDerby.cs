/*
 * A batting state for the home run derby that keeps Batting as its type and RunBases as its
 * successor. The three protected methods share the game-event callback shape of event, sender and
 * args, and ResetStreak is public, callable from outside the state.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateBatting_HomeRunDerby : SimStateBatting
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateBatting_HomeRunDerby(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetStreak()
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
		protected void OnBallHit(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnBonusPointsScored(GameEvent eventType, SharedObjectId sender, GameEventArgs args)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnBatterHitPowerSetEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}
	}
}
