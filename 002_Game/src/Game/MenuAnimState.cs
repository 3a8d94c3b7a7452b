/*
 * Menu animation states, running from Idle through the gear categories to CelebrateUpgrade.
 */
namespace Game
{
	public enum MenuAnimState
	{
		Idle,
		PantStyle,
		CompressionSleeves,
		Shoes,
		Mitt,
		EyeBlack,
		Bats,
		Helmets,
		Gloves,
		MainMenu,
		CelebrateUpgrade
	}
}
