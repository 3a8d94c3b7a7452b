/*
 * Plays a clip's "intro" and "outro" labels; AnimIn first adds a stop action on the zero-based
 * frame index 22, so the intro halts on frame 23.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Backgrounds
{
    public partial class SlantsBackground : MovieClip
    {
        public void AnimIn()
        {
            FrameScript actionInFrame23 = delegate(MovieClip mc)
            {
                mc.stop();
            };
            frames[22].actions.Add(actionInFrame23);
            gotoAndPlay("intro");
        }
        
        public void AnimOut()
        {
            gotoAndPlay("outro");
        }
    }
}
