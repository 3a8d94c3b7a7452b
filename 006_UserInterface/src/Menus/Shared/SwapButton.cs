/*
 * Audio button showing a swap or customize icon frame and a highlight clip that appears on
 * rollover, selection or disabled state unless the button is disabled.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared
{
    public partial class SwapButton : GenericAudioButton
    {
        public MovieClip icon;
        public MovieClip selected;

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
                    // Disabled wins over the requested state: the highlight is hidden even when
                    // rollover, selected or disabled is set.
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
    }
}
