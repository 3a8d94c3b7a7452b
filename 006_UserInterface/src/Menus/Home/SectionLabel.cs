/*
 * A home-screen text label whose title is set from a localisation id. It can hold a reference to a
 * HomeObject.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Home
{
    public class SectionLabel : MovieClip, IFastAccess
    {
        public Textfield textfield;

        private readonly LocalizedTextBox _title;

        public HomeObject HomeObject { get; set; }

        public SectionLabel()
        {
            // Blocks mouse input to the child clips.
            MouseChildren = false;
            // Wraps the textfield child, so textfield must already be assigned here.
            _title = new LocalizedTextBox(textfield, null);
        }

        public void SetText(LocId value)
        {
            _title.Text = value.GetLocalizedString();
        }
    }
}
