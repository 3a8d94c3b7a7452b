using System.Threading;
using System.Threading.Tasks;
using FederationStandIn;
using Ixtarex.OnlinePlatform;
using Xunit;

namespace Tests.Online
{
    /// <summary>Starts the federation stand-in on a free port and points a Federation at its
    /// environment switcher, as the program's setting would.</summary>
    public abstract class OnlineTest : IAsyncLifetime
    {
        protected const string ClientId = "1234:56789:1.0.0:android:googleplay";
        protected FederationServer Server;
        protected Federation Federation;
        protected readonly CancellationToken Ct = new CancellationTokenSource(30000).Token;

        public async Task InitializeAsync()
        {
            Server = await FederationServer.StartAsync();
            Federation = new Federation(ClientId, Server.EnvironmentSwitcher);
        }

        public async Task DisposeAsync()
        {
            Federation.Dispose();
            await Server.DisposeAsync();
        }

        /// <summary>A session of the anonymous player, with a name in the social profile.</summary>
        protected async Task<Session> Open(string player)
        {
            var session = await Federation.OpenSession("anonymous:" + player, "secret-" + player, "device-" + player, ct: Ct);
            await session.GetService<SocialProfileService>().UpdateSocialProfile(Ct, name: player);
            return session;
        }
    }
}
