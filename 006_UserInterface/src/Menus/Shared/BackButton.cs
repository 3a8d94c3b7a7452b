/*
 * Maps button states onto two frames: rollover and selected both show the selected frame, and
 * every other state, disabled included, shows the normal frame.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared
{
    public partial class BackButton : BackAudioButton
    {
        public override string State
        {
            set
            {
                switch (value)
                {
                    // Rollover shares the selected look, so hovering and selection look the same.
                    case cButton.STATE_ROLLOVER:
                    case cButton.STATE_SELECTED:
                        gotoAndStop(cButton.STATE_SELECTED);
                        break;
                    default:
                        gotoAndStop(cButton.STATE_NORMAL);
                        break;
                }
            }
        }
    }
}
