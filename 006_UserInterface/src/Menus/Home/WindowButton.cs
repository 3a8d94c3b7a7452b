/*
 * A home-screen button that shows an icon by jumping its timeline to a named frame. It brightens
 * while pressed and can carry a HomeObject.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Home
{
    public class WindowButton : Button, IFastAccess
    {
        public WindowButton()
        {
            // Holds the timeline still so the frame chosen by SetIcon stays on screen.
            Stop();
        }

        public HomeObject HomeObject { get; set; }

        public void SetIcon(string value)
        {
            // The value is used as a frame label on this button's own timeline.
            GotoAndStop(value);
        }

        public override string State
        {
            set
            {
                base.State = value;

                // Unlike IxtarexButton, every state other than Pressed resets brightness to 0.
                switch (value)
                {
                    case StatePressed:
                        ColorFilters.SetBrightness(this, 0.3f);
                        break;
                    default:
                        ColorFilters.SetBrightness(this, 0.0f);
                        break;
                }
            }
        }
    }
}
