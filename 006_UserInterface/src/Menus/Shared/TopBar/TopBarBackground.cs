/*
 * Plays the top bar background's show or hide by stepping its timeline through start and the
 * opposite state before the target frame.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.TopBar
{
    public class TopBarBackground : MovieClip
    {
        public MovieClip bg;
        public MovieClip white;

        public void ShowAnimation()
        {
            gotoAndPlay("start");
            gotoAndPlay("hide");
            gotoAndPlay("show");
        }

        public void HideAnimation()
        {
            gotoAndPlay("start");
            gotoAndPlay("show");
            gotoAndPlay("hide");
        }
    }
}
