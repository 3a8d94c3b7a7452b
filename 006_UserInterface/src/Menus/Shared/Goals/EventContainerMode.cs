/*
 * Values follow declaration order, EVENT 0 through Promotion 5, so inserting a member renumbers
 * later ones.
 */
namespace UserInterface.Menus.Shared.Goals
{
	public enum EventContainerMode
	{
		EVENT,
		PROMO,
		MIXED,
		INACTIVE,
		None,
		Promotion,
	}
}
