/*
 * Shows progress by setting the foreground clip's horizontal scale; the background clip is not
 * touched here.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Elements
{
    public class ProgressBar : MovieClip
    {
        public MovieClip background;
        public MovieClip foreground;

        /// <summary>
        /// The value is used as scaleX unchanged, so 0.5 draws the foreground at half its full
        /// width.
        /// </summary>
        public void SetProgress(float progress)
        {
            foreground.scaleX = progress;
        }
    }
}
