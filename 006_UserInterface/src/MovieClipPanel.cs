/*
 * Panel base built on MovieClipContainer that names four timeline labels for the start and end of
 * the show and hide phases. It offers GotoShow and GotoHide entry points and a static helper that
 * parks a clip on a frame near its end.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using UserInterface.Tools;

namespace UserInterface
{
    public class MovieClipPanel : MovieClipContainer, IFastAccess
    {
        protected const string SHOW_START = "show_start";
        protected const string SHOW_END = "show_end";
        protected const string HIDE_START = "hide_start";
        protected const string HIDE_END = "hide_end";
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void StopAtFrame(MovieClip mc)
        {
            // Stops on totalFrames - 1, so a clip reporting 10 frames is sent to frame 9.
            mc.GotoAndStop(mc.totalFrames - 1);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MovieClipPanel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GotoShow(bool playFromStart)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GotoHide(bool playFromStart)
        {
        }
    }
}
