using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using Tests.Online;
using Xunit;
using HomeMenu = UserInterface.Menus.Home.HomeMenu;
using UserInterface;
using UserInterface.BridgeTypes;

namespace Tests.Game
{
    /// <summary>The Connection level's global components in one world, the game's Host mode: the client, the
    /// transaction server and the profile manager, on the federation stand-in.</summary>
    public abstract class HostTest : OnlineTest, IAsyncLifetime
    {
        protected World World;
        protected AuthenticationComponent Auth;
        protected GameClientComponent Client;
        protected ProfileManagerComponent Profiles;

        // The game's client turns the debug tools off until the server's answer allows them.
        private readonly bool debugEnabledOnStart = global::SharedComponents.UserInterface.Diagnostics.DebugComponent.EnabledOnStart;

        protected async Task StartHost()
        {
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            World = new World(GameApplication.Instance, true, false);
            World.SceneComponents.AddGameObject(null, "MetaGame");
            var g = World.GlobalComponents;
            g.AddComponent(typeof(OnlinePlatformComponent), c => { ((OnlinePlatformComponent)c).ClientId = ClientId; ((OnlinePlatformComponent)c).EnvironmentSwitcherUrl = Server.EnvironmentSwitcher; });
            g.AddComponent<FederationTimeComponent>();
            Auth = g.AddComponent<AuthenticationComponent>();
            Auth.Federation = Federation;
            g.AddComponent<SynchronizationComponent>();
            g.AddComponent(typeof(GameServerComponent), c => ((GameServerComponent)c).ServerType = "ts");
            Profiles = g.AddComponent<ProfileManagerComponent>();
            Client = (GameClientComponent)g.AddComponent(typeof(GameClientComponent), c => ((GameClientComponent)c).Links.Add(new ClientLink("ts")));
            g.AddComponent(typeof(LinkSettingsInitializerComponent), c => ((LinkSettingsInitializerComponent)c).Settings.Add(
                new LinkSettingsInitializerComponent.LinkSettings { LinkId = "ts", Default = ClientComponent.ClientMode.Host }));
            for (int i = 0; i < 500 && Auth.Session == null; i++)
            {
                World.Update(1.0 / 60);
                await Task.Delay(10);
            }
        }

        /// <summary>The player's profile once the client's handshake with the server loaded it.</summary>
        protected async Task<PlayerProfileComponent> ConnectedProfile()
        {
            bool connected = false;
            Client.Connected += (s, e) => connected = true;
            for (int i = 0; i < 500 && !connected; i++)
            {
                World.Update(1.0 / 60);
                await Task.Delay(10);
            }
            World.Update(1.0 / 60);
            return Profiles.GetPlayerProfile(Auth.FedId);
        }

        async Task IAsyncLifetime.DisposeAsync()
        {
            World?.Dispose();
            MainLoop.Quit();
            global::SharedComponents.UserInterface.Diagnostics.DebugComponent.EnabledOnStart = debugEnabledOnStart;
            await base.DisposeAsync();
        }
    }

    public class ClientServerTests : HostTest
    {
        [Fact]
        public async Task TheHandshakeInHostModeLoadsThePlayersProfileAndTheServersAnswerReachesTheClient()
        {
            HomeMenu.ShowForumButton = false;
            await StartHost();
            var link = Client.Links.Single();
            Assert.Equal(ClientComponent.ClientMode.Host, link.Settings.ClientMode);

            // The client connects its first link when it starts; the handshake loads the profile.
            var profile = await ConnectedProfile();
            Assert.IsType<TORBELIXPlayerProfileComponent>(profile);
            Assert.Same(profile, World.GetServer().Connections.Select(c => Profiles.GetPlayerProfile(c.FedId)).Single());
            Assert.Equal(0, profile.Version);
            Assert.True(profile.AutoSave);
            Assert.True(HomeMenu.ShowForumButton);
        }

        [Fact]
        public async Task TheSinglePlayerChoicePausesTheTransactionServerAndLoadsTheWorldLevel()
        {
            const string level = "Levels/World/World.level";
            GameApplication.LevelBuilders[level] = w => { };
            try
            {
                await StartHost();
                await ConnectedProfile();
                World.LevelComponents.AddComponent<OnlineSetupComponent>();
                World.Update(1.0 / 60);

                World.LevelComponents.GetComponent<MainBridgeComponent>().StartGame(PlayMode.SinglePlayer);
                for (int i = 0; i < 100 && World.CurrentLevelPath != level; i++)
                {
                    World.Update(1.0 / 60);
                    await Task.Delay(10);
                }
                Assert.Equal(level, World.CurrentLevelPath);
                Assert.Equal(World.GetServer().Connections, World.GetServer().Paused);
            }
            finally
            {
                GameApplication.LevelBuilders.Remove(level);
            }
        }

        [Fact]
        public async Task ALostConnectionIsShownAsAnErrorWhoseConfirmationRestartsTheGameFromLevelZeroAndConnectsAgain()
        {
            const string level = "Levels/Test/Connection.level";
            GameApplication.LevelPaths.Insert(0, level);
            GameApplication.LevelBuilders[level] = w => { };
            try
            {
                await StartHost();
                World.GlobalComponents.AddComponent<TORBELIX.ErrorNotificationComponent>();
                var bridge = World.LevelComponents.AddComponent<SharedBridgeComponent>();
                var popups = new List<NotificationPopupData>();
                bridge.ShowPopupRequested += (type, data) => popups.Add((NotificationPopupData)data);
                await ConnectedProfile();
                int connections = 0;
                Client.Connected += (s, e) => connections++;

                // The server drops the player: the client tells of it once, as a popup.
                World.GetServer().Connections.Single().Close();
                World.Update(1.0 / 60);
                World.Update(1.0 / 60);
                var popup = Assert.Single(popups);
                Assert.Equal(global::Strings.Global.ErrorTitle, popup.title);

                // Confirmed, the game restarts: level 0 loads and the client connects again.
                World.LevelComponents.GetComponent<SharedBridgeComponent>().ConfirmNotificationPopup("Error", popup);
                for (int i = 0; i < 300 && connections == 0; i++)
                {
                    World.Update(1.0 / 60);
                    await Task.Delay(10);
                }
                Assert.Equal(level, World.CurrentLevelPath);
                Assert.Equal(1, connections);
                Assert.Single(World.GetServer().Connections);
                Assert.Single(popups);
            }
            finally
            {
                GameApplication.LevelPaths.Remove(level);
                GameApplication.LevelBuilders.Remove(level);
            }
        }
    }
}
