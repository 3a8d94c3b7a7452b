/*
 * An InningSetup state whose only change is its own SetupInning; its type and RoundSetup successor
 * come from SimStateInningSetup.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public class SnapshotsSimStateInningSetup : SimStateInningSetup
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SnapshotsSimStateInningSetup(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetupInning()
		{
		}
	}
}
