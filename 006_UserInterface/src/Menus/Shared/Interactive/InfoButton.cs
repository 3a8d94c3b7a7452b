/*
 * Tab audio button whose State override only forwards the value to TabAudioButton.
 */
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class InfoButton : TabAudioButton, IFastAccess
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
