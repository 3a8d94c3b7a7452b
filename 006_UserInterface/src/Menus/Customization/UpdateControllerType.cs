/*
 * Lists the two update controller types, BUTTON and LIST.
 */
namespace UserInterface.Menus.Customization
{
    public enum UpdateControllerType
    {
        BUTTON,
        LIST,
    }
}
