/*
 * Declares BallisticBashChooseMenu with no members; only the type name is available.
 */
namespace UserInterface.Menus.Main
{
    public class BallisticBashChooseMenu
    {
    }
}
