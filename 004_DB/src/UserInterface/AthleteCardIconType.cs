/*
 * Icon types for an athlete card: three pitching, three batting, one fielding, and Multiple.
 */
namespace UserInterface
{
	public enum AthleteCardIconType 
	{
		PitchingControl   = 0,
		PitchingStamina   = 1,
		PitchingVelocity  = 2,
		BattingPower      = 3,
		BattingMechanics  = 4,
		BattingSpeed      = 5,
		Fielding          = 6,
		Multiple		  = 7
	}
}
