/*
 * A text box type that adds nothing to its TextBox base.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Text;
namespace UserInterface.Menus.ChestContents
{
    public class LevelNumberText : TextBox
    {
        public LevelNumberText() : base()
        {
        }
    }
}
