/*
 * Runs the top bar's show and hide by stepping its own timeline and starting the title's and
 * background's matching animations.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.TopBar
{
    public class TopBar : MovieClip
    {
        public ScreenTitle title;
        public DiamondAnim diamondAnim;
        public TopBarBackground bg;

        public void ShowAnimation()
        {
            // Between its own "hide" and "show" frames, title and bg must already be set, as
            // neither is null-checked; diamondAnim is not touched here.
            gotoAndPlay("start");
            gotoAndPlay("hide");
            title.ShowAnimation();
            bg.ShowAnimation();
            gotoAndPlay("show");
        }

        public void HideAnimation()
        {
            gotoAndPlay("start");
            gotoAndPlay("show");
            title.HideAnimation();
            bg.HideAnimation();
            gotoAndPlay("hide");
        } 
    }
}
