/*
 * Declares WorldDisplay, a public class with no members, for shared menus.
 */
namespace UserInterface.Menus.Shared
{
    public class WorldDisplay
    {
    }
}
