/*
 * Declares RosterOptionsMenu with no members.
 */
namespace UserInterface.Menus.Main
{
    public class RosterOptionsMenu
    {
    }
}
