/*
 * Plays the left menu background's transitions. It uses the frame labels from LeftMenuBase and
 * picks the direction from the section the menu is in now. End labels run through PlayAnimation
 * and start labels through GotoAndPlay. It mirrors LeftMenu's Animate, AnimateStart and exit
 * method names.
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
    public partial class LeftMenuBackground : LeftMenuBase, IFastAccess
    {
        public LeftMenuBackground()
        {  
        }

        public void Animate(MainMenuSections currentSection, SubMenuData data)
        {
            // The section is where the menu is leaving from. SUB_MENUS gives SubToTop_End, and
            // every other section value gives TopToSub_End.
            if (currentSection == MainMenuSections.SUB_MENUS)
            {
                PlayAnimation(SUB_TO_TOP_END);
            }
            else
            {
                PlayAnimation(TOP_TO_SUB_END);
            }
        }

        public void AnimateStart(MainMenuSections currentSection)
        {
            if (currentSection == MainMenuSections.SUB_MENUS)
            {
                // Start labels use GotoAndPlay, not PlayAnimation, and follow the same SUB_MENUS
                // versus everything-else split.
                GotoAndPlay(SUB_TO_TOP_START);
            }
            else
            {
                GotoAndPlay(TOP_TO_SUB_START);
            }
        }

        public void GotoSubMenuExit()
        {
            // Despite the method name, this plays the TopToExit label, so it is the exit taken
            // from the top menu. GotoTopMenuExit plays SubToExit.
            PlayAnimation(TOP_TO_EXIT_END);
        }

        public void GotoTopMenuExit()
        {
            PlayAnimation(SUB_TO_EXIT_END);
        }
    }
}
