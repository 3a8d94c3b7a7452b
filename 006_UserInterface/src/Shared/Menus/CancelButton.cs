/*
 * A button whose label is a localized text box over its "textfield" child. Its State setter
 * applies brightness 0.3 when "pressed" and 0 for "normal" or "disabled", and any other state name
 * leaves the brightness as it was.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Casper.Interaction;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Shared.Menus
{
    [FastAccess("[UserInterface.dll]UserInterface.Shared.Menus.CancelButton")]
    public partial class CancelButton : Button, IFastAccess
    {
        public LocalizedTextBox Label;

        public CancelButton()
        {
            Label = new LocalizedTextBox(GetChildByName("textfield") as Textfield);
            // Stops the child text field from taking mouse events, so clicks land on the button
            // itself.
            MouseChildren = false;
        }

        public override string State
        {
            set
            {
                base.State = value;
                switch (value)
                {
                    case "normal":
                    case "disabled": ColorFilters.SetBrightness(this, 0); break;
                    case "pressed": ColorFilters.SetBrightness(this, 0.3f); break;
                }
            }
        }
    }
}
