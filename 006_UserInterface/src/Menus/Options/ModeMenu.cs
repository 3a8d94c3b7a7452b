/*
 * Declares ModeMenu as a class with no members of its own.
 */
namespace UserInterface.Menus.Options
{
    public class ModeMenu
    {
    }
}
