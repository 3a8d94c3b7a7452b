// Stand-in: the engine's browser component (web pages opened in the device's browser or in the app).
// No browser opens here; the pages asked for are kept (OpenedUrls).
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public class BrowserComponent : Component
    {
        public string ForumPageUrl { get; set; }

        public string GameReviewUrl { get; set; }

        /// <summary>The pages opened, in order, with whether each was opened in the app.</summary>
        public List<(string Url, bool InApp)> OpenedUrls { get; } = new List<(string, bool)>();

        public void OpenUrl(string url, bool inApp)
        {
            OpenedUrls.Add((url, inApp));
        }

        public void ShowForum()
        {
            if (!string.IsNullOrEmpty(ForumPageUrl))
                OpenUrl(ForumPageUrl, false);
        }

        public void ShowGameReview()
        {
            if (!string.IsNullOrEmpty(GameReviewUrl))
                OpenUrl(GameReviewUrl, false);
        }
    }

    public static class BrowserWorldExtensions
    {
        public static BrowserComponent GetBrowser(this World world)
        {
            return world.GetGlobalComponent<BrowserComponent>();
        }
    }
}
