/*
 * Table of achievement tab rows, built on CaseInsensitiveTable with no additions.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;

namespace Game {
	public class AchievementTabsDataCollection : CaseInsensitiveTable<AchievementTabsData> {
	}
}
