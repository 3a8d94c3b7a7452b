/*
 * Declares a TextBox subclass that adds no members of its own.
 */
using Ixtarex.Casper.Text;

namespace UserInterface.Menus.ChestContents
{
    public class QuantityText : TextBox
    {
    }
}
