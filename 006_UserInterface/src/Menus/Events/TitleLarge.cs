/*
 * Localized text box for the large event title, built with a Format whose WidthAdjustment is
 * AdjustmentType 2.
 */
using Ixtarex.Casper.Text;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Events
{
    public partial class TitleLarge : LocalizedTextBox
    {
        public TitleLarge() : base(new TextBox.Format() { WidthAdjustment = (TextBox.AdjustmentType)2 })
        {
        }
    }
}
