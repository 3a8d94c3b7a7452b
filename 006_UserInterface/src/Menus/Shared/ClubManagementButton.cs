/*
 * Drives a club tab's look: a swap or customize icon frame, a selection highlight, and a "new"
 * marker whose visibility both SetText and setNotification write.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared
{
    public partial class ClubManagementButton : GenericTab
    {
        public MovieClip icon;
        public MovieClip selected;
        public MovieClip newMarker;

        private const string SWAP_FRAME = "swap";
        private const string CUSTOMIZE_FRAME = "customize";
        
        public void SetIcon(bool isSwapButton)
        {
            if (isSwapButton)
            {
                icon.gotoAndStop(SWAP_FRAME);
            }
            else
            {
                icon.gotoAndStop(CUSTOMIZE_FRAME);
            }
        }
        
        public override string State
        {
            set
            {
                if (value.Equals(STATE_ROLLOVER) || value.Equals(STATE_SELECTED) || value.Equals(STATE_DISABLED))
                {
                    // A disabled tab never shows the highlight, even for rollover, selected or
                    // disabled; for example, STATE_SELECTED with Disabled true hides it.
                    if (Disabled)
                    {
                        selected.visible = false;
                        return;
                    }
                    selected.visible = true;
                }
                else
                {
                    selected.visible = false;
                }
            }
        }
        
        /// <summary>
        /// Neither text nor adjust is used: the marker simply mirrors Disabled.
        /// </summary>
        public override void SetText(string text, bool adjust = false)
        {
            newMarker.visible = Disabled;
        }

        /// <summary>
        /// Whichever of SetText and setNotification runs last decides whether the marker shows.
        /// </summary>
        public void setNotification(bool isVisible)
        {
            newMarker.visible = isVisible;
        }
    }
}
