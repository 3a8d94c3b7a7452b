/*
 * Save menu button that shows its highlight clip only while the pointer rolls over it.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Shared.UserProfile
{
    public class SaveMenuButton : GenericButton
    {
        public MovieClip selected;
        public MovieClip newMarker;

        public override string State
        {
            set
            {
                switch (value)
                {
                    case cButton.STATE_ROLLOVER:
                        // Only rollover shows the highlight; selected and every other state hide
                        // it.
                        selected.visible = true;
                        break;
                    default:
                        selected.visible = false;
                        break;
                }
            }
        }
    }
}
