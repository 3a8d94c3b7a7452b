/*
 * Back audio button whose State override only passes the value on to BackAudioButton.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Interactive
{
    public class MatchOptionsBackButton : BackAudioButton, IFastAccess
    {
        public override string State
        { 
            set 
            {
                
                base.State = value;
            }
        }
    }
}
