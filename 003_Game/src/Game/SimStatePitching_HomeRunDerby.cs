/*
 * A pitching state for the home run derby that keeps Pitching and its Batting successor, replaces
 * the pitcher AI and the enter and exit steps, and takes a pitch limit through SetPitchLimit.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStatePitching_HomeRunDerby : SimStatePitching
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStatePitching_HomeRunDerby(ActionSim sim, params SimActionHandler[] actionHandlers)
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
		public void SetPitchLimit(int pitchLimit)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RunPitcherAI(bool wasTimeout = false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnTimeUp(SystemTimer timer)
		{
		}
	}
}
