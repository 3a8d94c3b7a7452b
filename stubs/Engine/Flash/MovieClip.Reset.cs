// Stand-in: the engine's MovieClip.Reset (back to the first frame, stopped).
namespace Ixtarex.Engine.UI.Flash.Display
{
    public static class MovieClipResetExtensions
    {
        /// <summary>Shows the clip's first frame and stops it.</summary>
        public static void Reset(this MovieClip clip)
        {
            clip.GotoAndStop(0);
        }
    }
}
