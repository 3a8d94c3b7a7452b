/*
 * A single-line text box whose width adjusts to fit its text.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;

namespace UserInterface.Menus.Character
{
    public class GenderTextBox : TextBox, IFastAccess
    {
        public GenderTextBox() : base(new Format() {Multiline = false, WidthAdjustment = AdjustmentType.FitToText})
        {
        }
    }
}
