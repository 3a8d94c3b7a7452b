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
    /// <summary>The Connection level's global components, the game's Host mode as the engine runs it: the client
    /// world connects its transaction server link, and the headless server world made for it (loading the same level)
    /// runs the transaction server and the profile manager; on the federation stand-in.</summary>
    public abstract class HostTest : OnlineTest, IAsyncLifetime
    {
        protected const string Level = "Levels/Test/Host.level";

        /// <summary>The server world (the handshake's profiles), once the client connected.</summary>
        protected World World => ClientWorld.Peer;
        protected World ClientWorld;
        protected AuthenticationComponent Auth;
        protected GameClientComponent Client;
        protected ProfileManagerComponent Profiles => World?.GetGlobalComponent<ProfileManagerComponent>();

        // The game's client turns the debug tools off until the server's answer allows them.
        private readonly bool debugEnabledOnStart = global::SharedComponents.UserInterface.Diagnostics.DebugComponent.EnabledOnStart;

        protected async Task StartHost()
        {
            GameApplication.LevelBuilders[Level] = w => LevelFile.Create(w, new[]
            {
                "Global Components: Game.OnlinePlatformComponent(ClientId=" + ClientId + "; EnvironmentSwitcherUrl=" + Server.EnvironmentSwitcher + "),"
                    + " Ixtarex.Engine.AuthenticationComponent(Federation=@Game.OnlinePlatformComponent.Federation), Ixtarex.Engine.SynchronizationComponent,"
                    + " Game.FederationTimeComponent, Game.GameClientComponent(Links=ts), Game.LinkSettingsInitializerComponent(Settings={LinkId=ts; Default=Host}),"
                    + " Game.GameServerComponent(ServerType=ts), Game.ProfileManagerComponent",
                "Scene Components/MetaGame:",
            });
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            ClientWorld = GameApplication.Instance.World;
            ClientWorld.LoadLevel(LevelArguments.FromFile(Level));
            Frame();
            Auth = ClientWorld.GetGlobalComponent<AuthenticationComponent>();
            Client = ClientWorld.GetGlobalComponent<GameClientComponent>();
            for (int i = 0; i < 500 && Auth.Session == null; i++)
            {
                Frame();
                await Task.Delay(10);
            }
        }

        /// <summary>A frame of both worlds.</summary>
        protected static void Frame()
        {
            MainLoop.Frame();
        }

        /// <summary>The player's profile once the client's handshake with the server loaded it.</summary>
        protected async Task<PlayerProfileComponent> ConnectedProfile()
        {
            bool connected = false;
            Client.Connected += (s, e) => connected = true;
            for (int i = 0; i < 500 && !connected; i++)
            {
                Frame();
                await Task.Delay(10);
            }
            Frame();
            return Profiles.GetPlayerProfile(Auth.FedId);
        }

        async Task IAsyncLifetime.DisposeAsync()
        {
            MainLoop.Quit();
            GameApplication.LevelBuilders.Remove(Level);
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
                ClientWorld.LevelComponents.AddComponent<OnlineSetupComponent>();
                Frame();

                ClientWorld.LevelComponents.GetComponent<MainBridgeComponent>().StartGame(PlayMode.SinglePlayer);
                for (int i = 0; i < 100 && ClientWorld.CurrentLevelPath != level; i++)
                {
                    Frame();
                    await Task.Delay(10);
                }
                Assert.Equal(level, ClientWorld.CurrentLevelPath);
                Assert.Equal(World.GetServer().Connections.ToHashSet(), World.GetServer().Paused);
            }
            finally
            {
                GameApplication.LevelBuilders.Remove(level);
            }
        }

        [Fact]
        public async Task ALostConnectionIsShownAsAnErrorWhoseConfirmationRestartsTheGameFromLevelZeroAndConnectsAgain()
        {
            GameApplication.LevelPaths.Insert(0, Level);
            // A new process's error queue: an earlier game in this test process may have left one waiting to be confirmed.
            foreach (var (name, value) in new (string, object)[] { ("_queuedMessages", null), ("_waitingForConfirmation", false), ("_requireRestart", false) })
                typeof(TORBELIX.ErrorNotificationComponent).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, value);
            try
            {
                await StartHost();
                ClientWorld.GlobalComponents.AddComponent<TORBELIX.ErrorNotificationComponent>();
                var bridge = ClientWorld.LevelComponents.AddComponent<SharedBridgeComponent>();
                var popups = new List<NotificationPopupData>();
                bridge.ShowPopupRequested += (type, data) => popups.Add((NotificationPopupData)data);
                await ConnectedProfile();
                int connections = 0, loads = 0;
                Client.Connected += (s, e) => connections++;
                ClientWorld.LoadedScene += (s, e) => loads++;

                // The server drops the player: the client tells of it as an error popup.
                World.GetServer().Connections.Single().Close();
                for (int i = 0; i < 60 && popups.Count == 0; i++)
                    Frame();
                Assert.Equal(global::Strings.Global.ErrorTitle, popups.Last().title);

                // Confirmed (with any error left queued by an earlier game in this process), the game restarts:
                // level 0 loads and the client connects again.
                for (int i = 0, confirmed = 0; i < 300 && connections == 0; i++)
                {
                    foreach (var popup in popups.Skip(confirmed).ToList())
                    {
                        bridge.ConfirmNotificationPopup("Error", popup);
                        confirmed++;
                    }
                    Frame();
                    await Task.Delay(10);
                }
                Assert.Equal(1, loads);
                Assert.Equal(Level, ClientWorld.CurrentLevelPath);
                Assert.Equal(1, connections);
                Assert.Single(World.GetServer().Connections);
            }
            finally
            {
                GameApplication.LevelPaths.Remove(Level);
            }
        }
    }
}
