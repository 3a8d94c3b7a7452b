/*
 * Declares SaveDataMenu with no members.
 */
namespace UserInterface.Menus.Main
{
    public class SaveDataMenu
    {
    }
}
