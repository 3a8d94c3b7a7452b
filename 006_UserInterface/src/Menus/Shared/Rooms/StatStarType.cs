namespace UserInterface.Menus.Shared.Rooms
{
	/// <summary>
	/// Values follow declaration order, so new members go last to keep existing numbers.
	/// </summary>
	public enum StatStarType
	{
		Full,
		FullGlow,
		Half,
		HalfGlow,
		HalfAndHalf,
		Empty,
		Hidden,
		HalfAndHalfAnim,
		FullGlowAnim,
		HalfGlowAnim,
		Ghost
	}
}
