/*
 * Audio button with a title, a subtitle and a mainMenuButton clip. SetLanguage is its hook for
 * text, and it overrides the State setter inherited from GenericAudioButton.
 */
using Ixtarex.Engine.LocIds;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Main
{
    public class ComingSoonButton : GenericAudioButton, IFastAccess
    {
        public Textfield title;
        public Textfield subTitle;
        public MovieClip mainMenuButton;

        public ComingSoonButton()
        {
        }

        public void SetLanguage()
        {
        }

        /// <summary>
        /// Only the setter is overridden here, so assigning State runs this class's code, not the
        /// base setter.
        /// </summary>
        public override string State
        {
            set
            {
            }
        }
    }
}
