/*
 * Holds a single loading type, MENU.
 */
namespace UserInterface.Menus.Customization
{
    public enum LoadingType
    {
        MENU,
    }
}
