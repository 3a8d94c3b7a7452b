/*
 * Localized text box for the small event title, built with a Format whose WidthAdjustment is
 * AdjustmentType 2.
 */
using Ixtarex.Casper.Text;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Events
{
    public partial class TitleSmall : LocalizedTextBox
    {
        public TitleSmall() : base(new TextBox.Format() { WidthAdjustment = (TextBox.AdjustmentType)2 })
        {
        }
    }
}
