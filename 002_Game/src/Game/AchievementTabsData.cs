/*
 * One string-keyed achievement tab row whose properties are mapped from table columns.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;

namespace Game {
	public class AchievementTabsData : GenericElement<string> {


		[ColumnName("Id")]
		public string Id { get; set; }

		public string TableName { get; set; }

		[ColumnName("LocTag")]
		public string LocId { get; set; }

		/// <summary>
		/// Maps the dotted "Header.LocTag" column, which is separate from the plain "LocTag"
		/// column.
		/// </summary>
		[ColumnName("Header.LocTag")]
		public string HeaderLocId { get; set; }
	}
}
