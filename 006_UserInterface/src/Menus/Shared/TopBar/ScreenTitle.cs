/*
 * Slides a screen title in or out relative to a recorded starting x.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.TopBar
{
    public class ScreenTitle : MovieClip
    {
        /// <summary>
        /// Holds 100 until SetInitPos records the real position, so SetInitPos should run before
        /// either animation.
        /// </summary>
        private float InitX = 100;

        public void SetInitPos()
        {
            InitX = x;
        }

        public void ShowAnimation()
        {
            gotoAndPlay("start");
            gotoAndPlay("hide");
            // The title starts 30 units left of its resting place, for example 70 when InitX is
            // 100.
            x = InitX - 30;
            gotoAndPlay("show");
        }

        public void HideAnimation()
        {
            gotoAndPlay("start");
            gotoAndPlay("show");
            // Hiding returns the title to InitX before playing "hide".
            x = InitX;
            gotoAndPlay("hide");
        } 
    }
}
