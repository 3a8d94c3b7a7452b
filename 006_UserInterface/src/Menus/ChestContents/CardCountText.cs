/*
 * Declares an empty TextBox subclass, used as the count field's type in LevelUpProgress.
 */
using Ixtarex.Casper.Text;

namespace UserInterface.Menus.ChestContents
{
    public class CardCountText : TextBox
    {
    }
}
