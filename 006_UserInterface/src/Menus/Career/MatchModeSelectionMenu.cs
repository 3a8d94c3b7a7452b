/*
 * Declares MatchModeSelectionMenu, a class with no members of its own.
 */
namespace UserInterface.Menus.Career
{
    public class MatchModeSelectionMenu
    {
    }
}
