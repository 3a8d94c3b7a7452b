/*
 * A pitching state for the first-time flow that replaces the pitcher AI, the timeout check and the
 * auto-pitch timer setup, while keeping SimStatePitching's Pitching type and Batting successor.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public class FTUESimStatePitching : SimStatePitching
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FTUESimStatePitching(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RunPitcherAI(bool wasTimeout = false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CheckPitchTimeout(float dt)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitialiseAutoPitchTimer()
		{
		}
	}
}
