using System.Linq;
using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Game
{
    public class ProfileTests : HostTest
    {
        [Fact]
        public async Task AProfileChangedAndSavedIsWhatTheNextLoadGives()
        {
            await StartHost();
            var profile = (TORBELIXPlayerProfileComponent)await ConnectedProfile();

            profile.FTUEAgreedToDisclaimer = true;
            Assert.Equal(PlayerProfileComponent.SetPlayerNameResult.Success, await profile.SetPlayerName(Ct, "Alice"));
            await profile.SaveProfile(Ct, false);
            var saved = profile.GameProfileSection.GetTemplate().First(n => n.DeclaredType == nameof(TORBELIXPlayerProfileComponent));
            Assert.True(saved.Node("FTUEAgreedToDisclaimer").GetValue(false));

            // The server loads the profile again (a new handshake drops the object it had).
            profile.GameObject.Destroy();
            var reloaded = (await Profiles.LoadPlayerProfile(Auth.Session, Ct)).GetComponent<TORBELIXPlayerProfileComponent>();
            Assert.NotSame(profile, reloaded);
            Assert.True(reloaded.FTUEAgreedToDisclaimer);
            Assert.Equal("Alice", reloaded.PlayerName);
            Assert.Equal(0, reloaded.Version);
        }

        [Fact]
        public async Task ANameTheClientSetsIsTheServersProfiles()
        {
            await StartHost();
            var profile = await ConnectedProfile();
            // The native name change runs at the player's client; the name goes to the server's profile, the one saved.
            var mine = ClientWorld.Root.AllComponents.OfType<PlayerProfileComponent>().Single();
            Assert.Equal(PlayerProfileComponent.SetPlayerNameResult.Success, await mine.SetPlayerName(Ct, "Bob"));
            Assert.Equal("Bob", profile.PlayerName);
        }

        [Fact]
        public async Task AProfileSavedByANewerFeatureVersionIsRefused()
        {
            await StartHost();
            // Loaded again, a saved profile takes the game version of the server that loads it.
            (await ConnectedProfile()).GameObject.Destroy();
            var profile = (await Profiles.LoadPlayerProfile(Auth.Session, Ct)).GetComponent<PlayerProfileComponent>();
            Frame();
            await profile.SaveProfile(Ct, false);
            profile.GameObject.Destroy();

            // This server runs an older feature version than the one that saved the profile.
            var saved = GameApplication.Instance.Version;
            GameApplication.Instance.Version = "0.0.1";
            try
            {
                var e = await Assert.ThrowsAsync<ClientGameVersionIsGreaterThanServerGameVersionException>(() => Profiles.LoadPlayerProfile(Auth.Session, Ct));
                Assert.Equal(saved, e.ClientVersion.FullVersion);
            }
            finally
            {
                GameApplication.Instance.Version = saved;
            }
        }
    }
}
