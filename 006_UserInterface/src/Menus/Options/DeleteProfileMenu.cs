/*
 * Declares DeleteProfileMenu, a class that defines no members.
 */
namespace UserInterface.Menus.Options
{
    public class DeleteProfileMenu
    {
    }
}
