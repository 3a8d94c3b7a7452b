/*
 * LoadMenu is declared here as a class defining no members.
 */
namespace UserInterface.Menus.Options
{
    public class LoadMenu
    {
    }
}
