/*
 * Tab button whose selected clip follows its state, frame 1 for activated and frame 0 for
 * deactivated. It also has a background clip whose frame is chosen by label.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;
using UI = UserInterface;
using Input = Ixtarex.Engine.Control.Input;
using Formats = Ixtarex.Engine.Formats;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class TabButton : TabAudioButton, IFastAccess
    {
        public MovieClip background;
        public MovieClip selected;

        public TabButton(): base()
        {

        }

        public override string State
        {
            set
            {
                // Other states leave selected as it is; the frame changes before base.State is
                // applied.
                if (value == DEACTIVATED)
                {
                    selected.gotoAndStop(0);
                }
                else if (value == ACTIVATED)
                {
                    selected.gotoAndStop(1);
                }

                base.State = value;
            }
        }

        /// <summary>
        /// The frame is chosen by its string label, not by index.
        /// </summary>
        public void SetBackground(string frame)
        {
            background.gotoAndStop(frame);
        }
    }
}
