/*
 * Achievement spec rows with an icon column and an id-derived category.
 */
using Ixtarex.Engine;

namespace Game {
	public class AchievementSpecs : CompletionSpecs {

		public static string GetCategoryFromId(string id) {
			// For example, "pvp_win" yields "pvp", and an id without an underscore comes back
			// whole.
			return id.Split('_')[0];
		}


		[ColumnName("Icon")]
		public string Image { get; set; }

		public string Category { get; set; }
	}
}
