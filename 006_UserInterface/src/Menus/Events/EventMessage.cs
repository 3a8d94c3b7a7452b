/*
 * Localized text box for the event description, built with a Format whose WidthAdjustment is
 * AdjustmentType 2.
 */
using Ixtarex.Casper.Text;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Events
{
    public partial class EventMessage : LocalizedTextBox
    {
        public EventMessage() : base(new TextBox.Format() { WidthAdjustment = (TextBox.AdjustmentType)2 })
        {
        }
    }
}
