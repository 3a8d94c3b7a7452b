/*
 * Audio navigation button with a background clip. Its State and SetText overrides forward
 * unchanged to GenericAudioButton.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class NavButton : GenericAudioButton, IFastAccess
    {
        public MovieClip background;

        public override string State
        { 
            set {
                base.State = value;
            }
         }

        public override void SetText(string text, bool adjust = false)
        {
            base.SetText(text, adjust);
        }
    }
}
