/*
 * Builds its base TextBox with a format whose WidthAdjustment is ContainText.
 */
using Ixtarex.Casper.Text;

namespace UserInterface.Menus.ChestContents
{
    public class TextStatAmount : TextBox
    {
        public TextStatAmount()
            : base(new TextBox.Format { WidthAdjustment = TextBox.AdjustmentType.ContainText })
        {
        }
    }
}
