/*
 * A button that brightens when pressed, with a localized label over its "textfield" child, like
 * the cancel button. Its reported Width comes from its background clip, so the label's text length
 * does not change how wide it is laid out.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Casper.Interaction;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Shared.Menus
{
    [FastAccess("[UserInterface.dll]UserInterface.Shared.Menus.ConfirmationButton")]
    public partial class ConfirmationButton : Button, IFastAccess
    {
        public LocalizedTextBox Label;
        public MovieClip background;

        public ConfirmationButton()
        {
            Label = new LocalizedTextBox(GetChildByName("textfield") as Textfield);
            MouseChildren = false;
        }

        /// <summary>
        /// Reads the background field, so background must be set before Width is used.
        /// </summary>
        public override float Width { get { return background.Width; } }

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
