/*
 * The uppercase names alias the PascalCase values, so EMPTY and Empty are both 5. ToString on such
 * a value may return either name.
 */
namespace UserInterface.Menus.Shared.Rooms
{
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
		Ghost,
		EMPTY = Empty,
		FULL = Full,
		FULL_GLOW = FullGlow,
		FULL_GLOW_ANIM = FullGlowAnim,
		GHOST = Ghost,
		HALF = Half,
		HALF_AND_HALF = HalfAndHalf,
		HALF_AND_HALF_ANIM = HalfAndHalfAnim,
		HALF_GLOW = HalfGlow,
		HALF_GLOW_ANIM = HalfGlowAnim,
		HIDDEN = Hidden,
	}
}
