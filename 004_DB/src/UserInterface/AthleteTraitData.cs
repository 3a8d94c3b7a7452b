/*
 * Defines the four athlete traits and a struct pairing a trait with whether it is active.
 */
using Game;

namespace UserInterface
{
	public enum AthleteTraitType
	{
		HawkEye     = 0,
		StrongArm   = 1,
		JaguarSpeed = 2,
		QuickReaction = 3,
	}
	
	public struct AthleteTraitData
	{
		public AthleteTraitType type;
		public bool 			isActive;
	}
}
