/*
 * Holds a single constant, UP.
 */
namespace UserInterface.Menus.Customization
{
    public enum FlashConstants
    {
        UP,
    }
}
