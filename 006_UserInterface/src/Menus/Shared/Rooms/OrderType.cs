/*
 * Members are numbered in declaration order, Rarity 0 through Height 7.
 */
namespace UserInterface.Menus.Shared.Rooms
{
	public enum OrderType
	{
		Rarity,
		Overall,
		Stat1,
		Stat2,
		Stat3,
		Stat4,
		Duration,
		Height,
	}
}
