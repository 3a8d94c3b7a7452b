/*
 * Declares AccesoriesButton, a class with no members of its own.
 */
namespace UserInterface.Menus.Customization
{
    public class AccesoriesButton
    {
    }
}
