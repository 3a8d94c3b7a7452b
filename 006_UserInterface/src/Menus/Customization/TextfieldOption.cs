/*
 * Names the four options TextfieldParam turns on and off on a text field: automatic sizing, bold,
 * right alignment and a smaller font.
 */
namespace UserInterface.Menus.Customization
{
    public enum TextfieldOption
    {
        AUTO_SIZE,
        BOLD,
        RIGHT,
        SMALL_FONT_SIZE,
    }
}
