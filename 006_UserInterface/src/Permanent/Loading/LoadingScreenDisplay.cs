using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Permanent.Loading
{
    public static class LoadingScreenDisplay
    {
        /// <summary>Whether the loading screen shows: it is on a stage and visible.</summary>
        public static bool IsDisplaying(this ILoadingScreen screen)
        {
            var clip = screen as DisplayObject;
            return clip != null && clip.Stage != null && clip.Visible;
        }
    }
}
