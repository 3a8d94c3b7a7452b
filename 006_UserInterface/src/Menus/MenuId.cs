/*
 * Identifies menus by name; the values follow declaration order, from ATHLETE_CUSTOMIZATION_ITEMS
 * at 0 to UNIFORM_CLUB_SHOP at 10, so inserting a member renumbers every member after it.
 */
namespace UserInterface.Menus
{
    public enum MenuId
    {
        ATHLETE_CUSTOMIZATION_ITEMS,
        ATHLETE_SELECT,
        CLUB,
        CUSTOMIZATION,
        CUSTOMIZE_ATHLETE,
        MENU_HELP,
        MENU_START,
        MENU_TIME_LEFT,
        MENU_TUTORIAL,
        TRAINING,
        UNIFORM_CLUB_SHOP,
    }
}
