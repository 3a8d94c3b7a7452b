/*
 * A MovieClip subclass in the Training namespace with two protected string constants, a private
 * CheckAnimation taking a MovieClip, and a public AnimIn method.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared;

namespace UserInterface.Menus.Training
{
    public class ContinueBtnAnimation : MovieClip
    {
        protected const string START_BTN_ANIMATION = "startBtnAnimation";
        protected const string END_BTN_ANIMATION = "endBtnAnimation";

        public ContinueBtnAnimation()
        {

        }

        private void CheckAnimation(MovieClip movie)
        {
        }

        public void AnimIn()
        {
        }
    }
}
