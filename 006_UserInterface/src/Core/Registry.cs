/*
 * Holds shared UI constants: asset folder prefixes, colour values grouped by rarity, ranking,
 * text, preset state and stats, a tween time, and input priority levels.
 */
namespace UserInterface.Core
{
	public class Registry
	{
		// Directories
		public const string SwfPath = "Menu/Swf/";
		public const string ImagePath = "Menu/Images/";

		/// <summary>
		/// These colours are static fields rather than constants, so any code can reassign them at
		/// runtime.
		/// </summary>
		public static uint CommonColor = 0x37C0FF;
		public static uint RareColor = 0xD736FF;
		public static uint EpicColor = 0xFF9536;

		public static uint TopHalfColor = 0xBAFF5C;
		public static uint TopTenColor = 0xCA82E0;
		public static uint WinnerColor = 0xFFD92A;

		public static uint HeadingColor = 0x629FAB;
		public static uint DescColor = 0xFFFFFF;
		public static uint HighlightColor = 0xFF0000;

		public static uint PresetSelectedColor = 0xFFFFFF;
		public static uint PresetDefaultColor = 0x629FAB;

		public static uint DamageColor = 0xFFCC00;
		public static uint HealthColor = 0x2BC092;

		public static uint TweenTime = 300u;



		/// <summary>
		/// The levels are spaced 25, 50 and 100, which leaves room to add levels between them.
		/// </summary>
		public enum InputPriority
		{
			HomeCameraSystem = 25,

			SWFComponent = 50,

			DebugComponent = 100
		}
	}
}
