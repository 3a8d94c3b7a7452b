/*
 * Keeps shared string keys, a reference screen size, a tween duration and a debug flag as static
 * or constant members.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Core.Config {
	public partial class Global {
		/// <summary>
		/// C# const values are copied into the referencing code at compile time, so a changed value
		/// only reaches code that is built again.
		/// </summary>
		public const string WhatsNewVisited = "WhatsNewVisited";
		public const string WhatsNewUpdate12Visited = "WhatsNewUpdate21Visited";
		public const string HelpVisited = "HelpVisited";
		public const string TipsVisited = "TipsVisited";
		public const string HRWhatsNewVisited = "HRWhatsNewVisited";
		public const string DataCollectionSettingVisited = "DataCollectionSettingVisited";
		public const string NewSuperLeagueShown = "NewSuperLeagueShown";
		public const string DataCollectionPermissionChecked = "DataCollectionPermissionChecked";
		public const string WhatsNewEvolutionsVisited = "WhatsNewEvolutionsVisited";
		public const string WhatsNewRisingStarVisited = "WhatsNewRisingStarVisited";

		/// <summary>
		/// A width and height pair of 1136 by 640, which is a ratio of 1.775.
		/// </summary>
		public const int OriginalWidth = 1136;
		public const int OriginalHeight = 640;

		public const uint TweenTime = 500;

		public static readonly bool DebugPanel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Global() { }
	}
}
