// Stand-in: the engine's browser component, which opens web pages in the device's browser or in the
// app. There is no browser here: each page asked for is written (a "[browser]" line), as the device's
// browser would show it. The platform's
// pages (forum, EULA, privacy policy, terms of use, Facebook page, game review, game update) are addresses set on
// the component.
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public class BrowserComponent : Component
    {
        public string ForumPageUrl { get; set; }
        public string EulaUrl { get; set; }
        public string PrivacyPolicyUrl { get; set; }
        public string TermsOfUseUrl { get; set; }
        public string FacebookPageUrl { get; set; }
        public string GameReviewUrl { get; set; }
        public string GameUpdateUrl { get; set; }

        public void OpenUrl(string url, bool inApp)
        {
            if (string.IsNullOrEmpty(url))
                return;
            EngineLog.Info("browser", url + (inApp ? " (in the app)" : ""));
        }

        public void ShowForum() { OpenUrl(ForumPageUrl, true); }
        public void ShowEULA() { OpenUrl(EulaUrl, true); }
        public void ShowPrivacyPolicy() { OpenUrl(PrivacyPolicyUrl, true); }
        public void ShowTermsOfUse() { OpenUrl(TermsOfUseUrl, true); }
        public void OpenFacebook() { OpenUrl(FacebookPageUrl, false); }
        public void ShowGameReview() { OpenUrl(GameReviewUrl, false); }
        public void ShowGameUpdate() { OpenUrl(GameUpdateUrl, false); }
    }

    public static class BrowserWorldExtensions
    {
        public static BrowserComponent GetBrowser(this World world)
        {
            return world.GetGlobalComponent<BrowserComponent>();
        }
    }
}
