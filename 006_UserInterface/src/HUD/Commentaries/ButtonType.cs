/*
 * Declares ButtonType with no members, a type separate from the enum BUTTON_TYPE.
 */
namespace UserInterface.HUD.Commentaries
{
    public class ButtonType
    {
    }
}
