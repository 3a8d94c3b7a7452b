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
    /// <summary>The program as the start launches it (Program.Launch: its levels, the launcher's OnCreate), on the
    /// federation stand-in: the Connection level's global components run the game's Host mode as the engine runs it
    /// (the client world connects its transaction server link, and the headless server world made for it runs the
    /// transaction server and the profile manager).</summary>
    public abstract class HostTest : OnlineTest, IAsyncLifetime
    {
        protected const string Level = "Levels/Connection/Connection.level";

        /// <summary>The server world (the handshake's profiles), once the client connected.</summary>
        protected World World => ClientWorld.Peer;
        protected World ClientWorld;
        protected AuthenticationComponent Auth => ClientWorld.GetGlobalComponent<AuthenticationComponent>();
        protected GameClientComponent Client => ClientWorld.GetGlobalComponent<GameClientComponent>();
        protected ProfileManagerComponent Profiles => World?.GetGlobalComponent<ProfileManagerComponent>();
        private XaLaunchANMP.XamarinMainActivity activity;

        // The game's client turns the debug tools off until the server's answer allows them.
        private readonly bool debugEnabledOnStart = global::SharedComponents.UserInterface.Diagnostics.DebugComponent.EnabledOnStart;

        protected async Task StartHost()
        {
            activity = global::Start.Program.Launch(new[] { "a", "b" }, Server.EnvironmentSwitcher);
            ClientWorld = GameApplication.Instance.World;
            await RunUntil(() => Auth?.Session != null);
        }

        /// <summary>A frame of both worlds.</summary>
        protected static void Frame()
        {
            MainLoop.Frame();
        }

        /// <summary>Runs frames until done() (at most 20 s of frames; the platform answers on its own threads).</summary>
        protected static async Task RunUntil(System.Func<bool> done)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.Elapsed < System.TimeSpan.FromSeconds(20) && !done())
            {
                Frame();
                await Task.Delay(2);
            }
            Assert.True(done());
        }

        /// <summary>The player's profile once the client's handshake with the server loaded it.</summary>
        protected async Task<PlayerProfileComponent> ConnectedProfile()
        {
            bool connected = false;
            Client.Connected += (s, e) => connected = true;
            await RunUntil(() => connected);
            Frame();
            return Profiles.GetPlayerProfile(Auth.FedId);
        }

        async Task IAsyncLifetime.DisposeAsync()
        {
            MainLoop.Quit();
            activity?.Finish();
            GameApplication.LevelPaths.Clear();
            GameApplication.LevelBuilders.Clear();
            // The UI's timers and tweens are static: those of this run end with it.
            Ixtarex.Casper.Utility.ProgressTimer.KillAll();
            Ixtarex.Casper.Animation.Tween.KillAll();
            global::SharedComponents.UserInterface.Diagnostics.DebugComponent.EnabledOnStart = debugEnabledOnStart;
            if (activity != null)
                System.IO.Directory.Delete(GlfStream.SaveRoot, true);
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
            var link = Client.Links.Single(l => l.Id == "ts");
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
            await StartHost();
            await ConnectedProfile();
            await RunUntil(() => ClientWorld.CurrentLevelPath == "Levels/MainMenu/MainMenu.level");

            // Home's bridge asks for the single player game.
            ClientWorld.LevelComponents.GetComponent<MainBridgeComponent>().StartGame(PlayMode.SinglePlayer);
            await RunUntil(() => ClientWorld.CurrentLevelPath == "Levels/World/World.level");
            Assert.Equal(World.GetServer().Connections.ToHashSet(), World.GetServer().Paused);
        }

        [Fact]
        public async Task ALostConnectionIsShownAsAnErrorWhoseConfirmationRestartsTheGameFromLevelZeroAndConnectsAgain()
        {
            // A new process's error queue: an earlier game in this test process may have left one waiting to be confirmed.
            foreach (var (name, value) in new (string, object)[] { ("_queuedMessages", null), ("_waitingForConfirmation", false), ("_requireRestart", false) })
                typeof(TORBELIX.ErrorNotificationComponent).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, value);
            await StartHost();
            await ConnectedProfile();
            await RunUntil(() => ClientWorld.CurrentLevelPath == "Levels/MainMenu/MainMenu.level");
            int connections = 0;
            var loaded = new List<string>();
            Client.Connected += (s, e) => connections++;
            ClientWorld.LoadedScene += (s, e) => loaded.Add(ClientWorld.CurrentLevelPath);

            // The server drops the player: the client tells of it as an error popup.
            World.GetServer().Connections.Single().Close();
            Ixtarex.Engine.UI.Flash.Display.Stage stage = null;
            await RunUntil(() => StageRenderer.Find("btnOk", out stage)?.Parent is global::UserInterface.Popups.Notification.NotificationPopup);
            var popup = (global::UserInterface.Popups.Notification.NotificationPopup)StageRenderer.Find("btnOk", out _).Parent;
            Assert.Equal(global::Strings.Global.ErrorMessage.ToString(), popup.message.Text);

            // Confirmed, the game restarts: level 0 loads and the client connects again.
            Assert.True(stage.Tap(StageRenderer.Find("btnOk", out _)));
            await RunUntil(() => connections > 0);
            Assert.Equal(Level, loaded.First());
            Assert.Equal(1, connections);
            Assert.Single(World.GetServer().Connections);
        }
    }
}
