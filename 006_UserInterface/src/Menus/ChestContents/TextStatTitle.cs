/*
 * Declares a LocalizedTextBox subclass that adds no members of its own.
 */
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.ChestContents
{
    public class TextStatTitle : LocalizedTextBox
    {
    }
}
