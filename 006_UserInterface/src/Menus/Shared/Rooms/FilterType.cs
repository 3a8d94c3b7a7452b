/*
 * Pitchers is 0, so a default FilterType field means Pitchers.
 */
namespace UserInterface.Menus.Shared.Rooms
{
	public enum FilterType
	{
		Pitchers,
		Batters
	}
}
