using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// The game's link to the online platform: the federation of the game's client id, found through
    /// the environment switcher that the online libs settings name (or the one set here), and the
    /// platform's clock.
    /// </summary>
    [Component("Online/Online Platform", false)]
    public class OnlinePlatformComponent : Component
    {
        Federation federation;

        public string ClientId { get; set; }

        /// <summary>The environment switcher's address; OnlineLibsSettingsComponent's when it has one.</summary>
        public string EnvironmentSwitcherUrl
        {
            get { return OnlineLibsSettingsComponent.EnvironmentSwitcherUrl ?? environmentSwitcherUrl; }
            set { environmentSwitcherUrl = value; }
        }
        string environmentSwitcherUrl;

        public Federation Federation
        {
            get { return federation ?? (federation = new Federation(ClientId, EnvironmentSwitcherUrl)); }
        }

        /// <summary>The platform's time now, from the date its environment switcher answers with.</summary>
        public async Task<DateTime> GetServerTimeStampUTC(CancellationToken ct = default(CancellationToken))
        {
            using (var client = new HttpClient())
            using (var response = await client.GetAsync(EnvironmentSwitcherUrl, ct))
            {
                return (response.Headers.Date ?? DateTimeOffset.UtcNow).UtcDateTime;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            federation?.Dispose();
        }
    }
}
