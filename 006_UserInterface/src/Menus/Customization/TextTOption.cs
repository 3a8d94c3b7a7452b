/*
 * Lists the one text option that code can name here, LEFT.
 */
namespace UserInterface.Menus.Customization
{
    public enum TextTOption
    {
        LEFT,
    }
}
