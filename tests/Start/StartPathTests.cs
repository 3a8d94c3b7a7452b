using System;
using System.Linq;
using System.Threading;
using FederationStandIn;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using UserInterface.Loading.Connection;
using XaLaunchANMP;
using Xunit;

namespace Tests.Start
{
    /// <summary>The start as the device runs it (the start's own Launch: its levels, the launcher's
    /// OnCreate), then the engine's frames, with the federation stand-in as the online platform.</summary>
    public partial class StartPathTests : IDisposable
    {
        private readonly FederationServer federation = FederationServer.StartAsync().GetAwaiter().GetResult();
        private readonly XamarinMainActivity activity;

        public StartPathTests()
        {
            activity = global::Start.Program.Launch(new[] { "a", "b" }, federation.EnvironmentSwitcher);
        }

        public void Dispose()
        {
            MainLoop.Quit();
            activity.Finish();
            GameApplication.LevelPaths.Clear();
            GameApplication.LevelBuilders.Clear();
            // The UI's timers and tweens are static: those of this run end with it.
            Ixtarex.Casper.Utility.ProgressTimer.KillAll();
            Ixtarex.Casper.Animation.Tween.KillAll();
            federation.DisposeAsync().AsTask().GetAwaiter().GetResult();
            System.IO.Directory.Delete(GlfStream.SaveRoot, true);
        }

        /// <summary>The top menu of a stack of the root of type R on screen, that is a T.</summary>
        private static T Top<R, T>() where T : Menu
        {
            return StageRenderer.Stages.SelectMany(s => s.Children).OfType<R>().OfType<DisplayObjectContainer>()
                .SelectMany(r => r.Children).OfType<Menu>().Select(m => m.MenuStack?.Top).OfType<T>().FirstOrDefault();
        }

        /// <summary>Runs frames until done() (at most 20 s of frames; the platform answers on its own threads).</summary>
        private static void RunUntil(Func<bool> done)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.Elapsed < TimeSpan.FromSeconds(20) && !done())
            {
                MainLoop.Frame();
                Thread.Sleep(2);
            }
            Assert.True(done());
        }

        [Fact]
        public void OnCreateLoadsLevelZeroWhoseLoadingMenuShowsTheConnectionScreen()
        {
            RunUntil(() => Top<LoadingScreen, ConnectionScreen>() != null);
            var world = GameApplication.Instance.World;
            Assert.Equal("Levels/Connection/Connection.level", world.CurrentLevelPath);
            var swf = world.Root.GetChildByName("Loading Menu").GetComponent<SWFComponent>();
            Assert.IsType<LoadingScreen>(swf.MovieClip);
        }

        /// <summary>A finger tapping the visible display object of that instance name, as the start's `tap` does.</summary>
        private static void Tap(string name)
        {
            // As the start's host: once the name is drawn and the screen has stood still for half a second.
            RunUntil(() => StageRenderer.Find(name, out _) != null);
            for (int i = 0; i < 30; i++)
            {
                MainLoop.Frame();
                Thread.Sleep(16);
            }
            var target = StageRenderer.Find(name, out var stage);
            Assert.True(target != null && stage.Tap(target), "tap " + name);
        }

        [Fact]
        public void ANewPlayerAcceptsTheDisclaimerCreatesTheCharacterPlaysTheFirstBattleAndComesHome()
        {
            // Connected, the MainMenu level's MainRoot gets the start-up config from the new player's profile.
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            var world = GameApplication.Instance.World;
            Assert.Equal("Levels/MainMenu/MainMenu.level", world.CurrentLevelPath);
            var profile = world.Peer.Root.AllComponents.OfType<TORBELIX.MainMenu.CharacterCustomisationComponent>().Single().Profile;
            Assert.False(profile.FTUEAgreedToDisclaimer);

            Tap("btnContinue");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Character.CharacterMenu>() != null);
            Assert.True(profile.FTUEAgreedToDisclaimer);

            Tap("btnSkin");
            Tap("userName");
            Assert.Contains(StageRenderer.Stages.ToList(), stage => stage.Type("Ana"));
            Tap("btnConfirm");
            // The character is named on the server's profile, and the first battle (FTUE) is next.
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level");
            Assert.Equal("Ana", profile.PlayerName);

            // On the World level the server's session leaves joining for the spawn choice; the client's follows it.
            var session = world.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().Single();
            RunUntil(() => session.GamePhase == global::Game.GameplaySessionComponent.GameSessionPhase.ChoosingSpawn);
            Assert.Single(world.Root.AllComponents.OfType<TORBELIX.sim.ClientUIManager>());
            Assert.Empty(world.Peer.Root.AllComponents.OfType<TORBELIX.sim.ClientUIManager>());
            // The server joined the user to the match: its player reached the client, which shows the player's HUD.
            RunUntil(() => Top<GameRoot, global::UserInterface.Hud.Player.PlayerHUD>() != null);

            // The spawn choice's time skipped: alone, the player is the last alive, the match ends and its results show.
            var serverSession = world.Peer.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().Single();
            serverSession.SkipTime(serverSession.SpawnSeconds);
            RunUntil(() => Top<GameRoot, global::UserInterface.Menus.Results.ResultsMenu>()?.Visible == true);
            var row = Top<GameRoot, global::UserInterface.Menus.Results.ResultsMenu>().resultsPane.content.SelectedRank;
            Assert.Equal(("Ana", "1"), (row.playerName.Text, row.rank.finishPosition.Text));
            Assert.True(profile.FTUEFinishedFirstBattle);

            // Continue goes home, where the match's rewards are given (the starter chest), and the first battle's gift,
            // then the home menu, show.
            Tap("btnContinue");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Gift.GiftMenu>() != null);
            Assert.Equal("Levels/MainMenu/MainMenu.level", world.CurrentLevelPath);
            Assert.True(profile.FTUEReceivedStarterChest);
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>() != null);
        }
    }
}
