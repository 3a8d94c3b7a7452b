/*
 * Plays the diamond's own "show" animation, or halts three named child clips at their "stop"
 * frames to hide it.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.TopBar
{
    public class DiamondAnim : MovieClip
    {
        public void HideAnimation()
        {
            StopAnim(this);
        }
        
        public void ShowAnimation()
        {
            gotoAndPlay("show");
        }

        /// <summary>
        /// Children missing or not MovieClips are skipped by the null-conditional calls; the
        /// diamond's own timeline is left untouched.
        /// </summary>
        private void StopAnim(MovieClip movie)
        {
            (movie.getChildByName("startPoint") as MovieClip)?.gotoAndStop("stop");
            (movie.getChildByName("endPoint") as MovieClip)?.gotoAndStop("stop");
            (movie.getChildByName("line") as MovieClip)?.gotoAndStop("stop");
        }
    }
}
