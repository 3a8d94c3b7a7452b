/*
 * Audio button with a background clip; SetText passes straight to GenericAudioButton with no extra
 * steps.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class ButtonContinue : GenericAudioButton, IFastAccess
    {
        public MovieClip background;

        public override void SetText(string text, bool adjust = false)
        {
            base.SetText(text, adjust);
        }
    }
}
