/*
 * Describes one perk's unlock state: the event condition, current and target progress, and
 * unlocked and visited flags, both starting false.
 */
using System.Runtime.CompilerServices;
using DB;

namespace Game
{
	public class PerkDetails
	{
		public EventsPerks unlockCondition;
		public float currentProgression;
		public float targetProgression;
		public bool unlocked = false;
		public bool visited = false;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public PerkDetails()
		{
		}
	}
}
