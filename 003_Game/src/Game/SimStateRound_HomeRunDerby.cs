/*
 * A home run derby Round state that keeps Round and its Pitching successor and replaces only
 * MoveInactiveAthletesOffField.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateRound_HomeRunDerby : SimStateRound
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRound_HomeRunDerby(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void MoveInactiveAthletesOffField()
		{
		}
	}
}
