using DB;

namespace UserInterface
{
	/// <summary>
	/// None comes last, so a default MenuSection is BattingOrder, not None.
	/// </summary>
	public enum MenuSection
	{
		BattingOrder,
		DefensiveLayout,
		StartingPitcher,
		Training,
		LineUpBatters,
		LineUpPitchers,
		TeamSelection,
		CustomizeBatters,
		CustomizePitchers,
		CustomizeUniform,
		Substitutions,
		MainMenu,
		PlayerProfile,
		Options,
		Career,
		None,
		// The career customization sections (MenuPlus), after None.
		UVCHANGEBATTINGTENDENCY, UVEDITFACE, UVEDITHAIR, UVEDITHEADWEAR, UVEDITTEAMCOLOR,
		// The customization menu's tabs and uniform states (CustomizationMenu).
		CUSTOM_ATHLETE, CUSTOM_PITCHER, UNIFORM, UNIFORM_CLUB_SHOP
	}
}
