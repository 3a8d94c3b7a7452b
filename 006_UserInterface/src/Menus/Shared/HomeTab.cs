/*
 * Tab button that swaps its main clip between "on" and "off" frames by state, sets its icon by
 * frame name, and toggles a "new" marker found by child name.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared
{
    public class HomeTab : TabAudioButton
    {
        private readonly MovieClip _mainTabButton;
        private readonly MovieClip _icon;

        public void SetIcon(string iconFrame)
        {
            _icon.gotoAndStop(iconFrame);
        }
        
        public void ShowNewMarker(bool show)
        {
            // The marker is looked up by name on every call; a missing main clip or a missing
            // child makes the call do nothing.
            var newMarker = _mainTabButton?.getChildByName("newMarker");
            if (newMarker != null)
            {
                newMarker.visible = show;
            }
        }

        public override string State {
            set {
                switch (value)
                {
                    // Rollover, selected and disabled all show "on"; any other state value shows
                    // "off".
                    case cButton.STATE_ROLLOVER:
                    case cButton.STATE_SELECTED:
                    case cButton.STATE_DISABLED:
                        _mainTabButton.gotoAndStop("on");
                        break;
                    default:
                        _mainTabButton.gotoAndStop("off");
                        break;
                }
            }
        }
    }
}
