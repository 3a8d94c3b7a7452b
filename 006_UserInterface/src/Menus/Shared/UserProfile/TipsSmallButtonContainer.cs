/*
 * Container that plays an animated or skipped show and hide, and drops its tips button reference
 * once hiding completes.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.UserProfile
{
    public partial class TipsSmallButtonContainer : MovieClip
    {

        public TipsSmallButton btnTips = null;


        public void Show(bool animate,BBRPlayerProfileData playerProfile)
        {
            gotoAndPlay(animate ? "show" : "show_skip");
        }

        public void Hide(bool animate = true)
        {
            gotoAndPlay(animate ? "hide" : "hide_skip");
            // The handler is registered after the hide starts; when "animationComplete" fires,
            // btnTips becomes null, so later use must null-check it.
            cFlashUtils.SetDispatchMethod(this,"animationComplete",CompleteHideAnimation,true);
        }

        private void CompleteHideAnimation(MovieClip movie)
        {
            btnTips = null;
        }
    }
}
