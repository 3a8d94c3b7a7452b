/*
 * Tab audio button that shows frame 1 of its selected clip when activated and frame 0 when
 * deactivated, then applies the state.
 */
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class InningsSelectButton : TabAudioButton, IFastAccess
    {
        public MovieClip selected;

        public override string State
        { 
            set 
            {
                // Any other state leaves the selected clip on its current frame.
                if (value == DEACTIVATED)
                {
                    selected.gotoAndStop(0);
                }
                else if(value == ACTIVATED)
                {
                    selected.gotoAndStop(1);
                }
                
                base.State = value;
                
            }
        }
    }
}
