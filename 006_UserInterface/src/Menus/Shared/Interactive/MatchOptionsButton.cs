/*
 * Tab audio button whose selected clip shows frame 1 when activated and frame 0 when deactivated.
 */
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class MatchOptionsButton : TabAudioButton, IFastAccess
    {
        public MovieClip selected;

        public override string State
        { 
            set 
            {
                // Other states leave the selected frame unchanged; the base state is applied after
                // the frame.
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
