/*
 * A batting state for the first-time flow that replaces only the two failure-tracking hooks; the
 * Batting state type and the RunBases successor come from SimStateBatting.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public class FTUESimStateBatting : SimStateBatting
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FTUESimStateBatting(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void TrackPitcherFailure()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void TrackBatterFailure(Strike type)
		{
		}
	}
}
