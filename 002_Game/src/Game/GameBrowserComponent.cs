/*
 * Opens community links from configurable URLs. In the editor the link is launched as a system
 * process, and in other builds it goes through the platform's OpenUrl. The survey link gets the
 * signed-in player's FedId appended as a URL-encoded query parameter. The Discord link gets an
 * empty suffix. The forum link is opened unchanged, or handed to the base component's forum
 * handling when no URL is set. The extension method returns the world's global instance.
 */
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.Logs;
namespace Game
{
    [Component( "Online Platform/Browser", false )]
    public class GameBrowserComponent : BrowserComponent
    {
        public string SurveyMonkeyUrl { get; set; }
        public string DiscordUrl { get; set; }
        public string ForumUrl { get; set; }
        
        public void SetSurveyMonkeyUrl(string url)
        {
            SurveyMonkeyUrl = url;
        }

        /// <summary>
        /// With no URL set the call does nothing.
        /// </summary>
        public void OpenSurveyMonkey()
        {
            if(string.IsNullOrEmpty(SurveyMonkeyUrl))
            {
                return;
            }
            
            string url = SurveyMonkeyUrl + GetSurveyMonkeyVariables();
            
            // Process.Start with a bare URL relies on the operating system's handler for that link
            // type.
            if(MainLoop.IsEditor)
            {
                System.Diagnostics.Process.Start(url);
            }
            else
            {
                OpenUrl(url, false);
            }
        }
        
        public void SetDiscordUrl(string url)
        {
            DiscordUrl = url;
        }
        
        public void OpenDiscord()
        {
            if(string.IsNullOrEmpty(DiscordUrl))
            {
                return;
            }
            
            string url = DiscordUrl + GetDiscordVariables();
            
            if(MainLoop.IsEditor)
            {
                System.Diagnostics.Process.Start(url);
            }
            else
            {
                OpenUrl(url, false);
            }
        }
        
        public void SetForumUrl(string url)
        {
            ForumUrl = url;
        }
        
        /// <summary>
        /// The base component's ShowForum handles the case with no configured URL. A set ForumUrl
        /// is opened as-is, with no query parameters added.
        /// </summary>
        public void ShowForum()
        {
            if(string.IsNullOrEmpty(ForumUrl))
            {
                base.ShowForum();
                return;
            }
            
            if (MainLoop.IsEditor)
            {
                System.Diagnostics.Process.Start(ForumUrl);
            }
            else
            {
                OpenUrl(ForumUrl, false);
            }
        }
        
        /// <summary>
        /// Re-read on every access; it is null when World is null.
        /// </summary>
        private AuthenticationComponent AuthenticationComponent => World?.GetAuthentication();
        
        private string GetSurveyMonkeyVariables()
        {
            Credential? fedId = AuthenticationComponent?.FedId;
            // Uses the explicit string conversion of Credential. Without a FedId,
            // HttpUtility.UrlEncode(null) returns null and the suffix becomes just "?FedID=" with
            // an empty value.
            return "?FedID=" + UrlEncode(fedId.HasValue ? (string)fedId.Value : null);
        }

        private string GetDiscordVariables()
        {
            return string.Empty;
        }

        private string UrlEncode( string value )
        {
            return System.Web.HttpUtility.UrlEncode(value);
        }
    }

    internal static class GameBrowserExtensions
    {
        /// <summary>
        /// Returns whatever GetGlobalComponent yields for this type, with no fallback of its own.
        /// </summary>
        public static GameBrowserComponent GetGameBrowser( this World world )
        {
            return world.GetGlobalComponent<GameBrowserComponent>();
        }
    }
}
