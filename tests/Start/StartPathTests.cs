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
        private readonly Tests.Output output = new Tests.Output();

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
            output.Dispose();
        }

        /// <summary>The top menu of a stack of the root of type R on screen, that is a T.</summary>
        private static T Top<R, T>() where T : Menu
        {
            return StageRenderer.Stages.SelectMany(s => s.Children).OfType<R>().OfType<DisplayObjectContainer>()
                .SelectMany(r => r.Children).OfType<Menu>().Select(m => m.MenuStack?.Top).OfType<T>().FirstOrDefault();
        }

        /// <summary>Runs frames until done() (at most seconds of frames; the platform answers on its own threads).</summary>
        private static void RunUntil(Func<bool> done, int seconds = 20)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.Elapsed < TimeSpan.FromSeconds(seconds) && !done())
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

        /// <summary>A finger tapping the place of the visible display object of that name or path, as the start's
        /// `tap` does: through the stage's hit test there.</summary>
        private static void Tap(string name, int seconds = 20)
        {
            // As the start's host: once the name is drawn and the screen has stood still for half a second.
            RunUntil(() => StageRenderer.Find(name, out _) != null, seconds);
            for (int i = 0; i < 30; i++)
            {
                MainLoop.Frame();
                Thread.Sleep(16);
            }
            var target = StageRenderer.Find(name, out var stage, out var label);
            Assert.True(target != null && stage.Tap(target, out _, at: label), "tap " + name);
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

            // The spawn choice's time skipped, the match starts with the level's five bots; it ends when one player is
            // left alive, and the results list every player by rank, the bots among them, as the server ranked them.
            var serverSession = world.Peer.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().Single();
            Assert.Equal(5, serverSession.PlayerRecords.Values.Count(r => r.IsBot));
            serverSession.SkipTime(serverSession.SpawnSeconds);
            RunUntil(() => Top<GameRoot, global::UserInterface.Menus.Results.ResultsMenu>()?.Visible == true, 90);
            Assert.True(serverSession.GameSeconds > 1f);
            var list = Top<GameRoot, global::UserInterface.Menus.Results.ResultsMenu>().resultsPane.content;
            var rows = Enumerable.Range(0, list.NumItems).Select(i => (list.ItemAt(i).playerName.Text, int.Parse(list.ItemAt(i).rank.finishPosition.Text))).ToList();
            Assert.Equal(serverSession.PlayerRecords.Values.Select(r => (r.Username, r.Rank)).OrderBy(r => r), rows.OrderBy(r => r));
            Assert.Equal(rows.Select(r => r.Item2).OrderBy(r => r), rows.Select(r => r.Item2));
            // The local player's line is the one shown selected (its rank).
            Assert.Equal(rows.First(r => r.Item1 == "Ana").Item2.ToString(), list.SelectedRank.rank.finishPosition.Text);
            Assert.True(profile.FTUEFinishedFirstBattle);

            // Continue goes home, where the match's rewards are given (the starter chest), and the first battle's gift,
            // then the home menu, show.
            Tap("btnContinue");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Gift.GiftMenu>() != null);
            Assert.Equal("Levels/MainMenu/MainMenu.level", world.CurrentLevelPath);
            Assert.True(profile.FTUEReceivedStarterChest);
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>() != null);
            // The home's sound is an action of the game's setup, which the engine's sound system loaded.
            Assert.True(Ixtarex.VSS.VoxSoundSystemFramework.actionLabeltoGUID.ContainsKey(
                global::UserInterface.AudioTypes.SoundEffectStrings[global::UserInterface.AudioTypes.SoundEffects.MainmenuHomeLoop]));
        }

        /// <summary>The device's key going down and up, as the start's `key` delivers it.</summary>
        private static void PressKey(InputManager.Key key)
        {
            GameApplication.Instance.GetSystem<InputManager>().KeyboardEvent(true, (int)key);
            GameApplication.Instance.GetSystem<InputManager>().KeyboardEvent(false, (int)key);
        }

        [Fact]
        public void TheBackKeyAnswersTheDisclaimersLinkPopupAndTheLinkConfirmedOpensItsPage()
        {
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            var browser = GameApplication.Instance.World.GetGlobalComponent<global::Game.GameBrowserComponent>();

            // The device's back key reaches the popup through the level's bridge: it cancels, and opens nothing.
            Tap("btnEULA");
            RunUntil(() => StageRenderer.Find("btnYes", out _) != null);
            PressKey(InputManager.Key.Back);
            RunUntil(() => StageRenderer.Find("btnYes", out _) == null);
            Assert.DoesNotContain(output.Lines, line => line.StartsWith("[browser]"));

            Tap("btnEULA");
            Tap("btnYes");
            Assert.Equal(new[] { "[browser] " + browser.EulaUrl + " (in the app)" }, output.Lines.Where(line => line.StartsWith("[browser]")));
        }

        [Fact]
        public void ResumingTheAppRunsTheDayOneCheck()
        {
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            var world = GameApplication.Instance.World;
            var profile = world.Peer.Root.AllComponents.OfType<TORBELIX.MainMenu.CharacterCustomisationComponent>().Single().Profile;
            Assert.False(profile.D1ContentUnlocked);

            // The player first came two days ago; leaving the app and coming back unlocks the day-one content.
            profile.FirstLaunchTime = DateTime.UtcNow.AddDays(-2);
            activity.Pause();
            activity.Resume();
            RunUntil(() => profile.D1ContentUnlocked);
        }

        /// <summary>The server's match reaches the spawn choice, whose time is skipped: alone, the player wins at once.</summary>
        private static void SkipSpawnChoice(World world)
        {
            var session = world.Peer.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>();
            RunUntil(() => session.SingleOrDefault()?.GamePhase == global::Game.GameplaySessionComponent.GameSessionPhase.ChoosingSpawn);
            session.Single().SkipTime(session.Single().SpawnSeconds);
        }

        [Fact]
        public void BattleFromHomeAutomatchesPlaysTheMatchAndGivesThePlacementsRewardsAndTheOnboardingStepsThatFollowAtHome()
        {
            // The README session: the first battle, its gift, then the home menu.
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            var world = GameApplication.Instance.World;
            var profile = world.Peer.Root.AllComponents.OfType<TORBELIX.MainMenu.CharacterCustomisationComponent>().Single().Profile;
            foreach (var name in new[] { "btnContinue", "btnSkin", "userName" })
                Tap(name);
            Assert.Contains(StageRenderer.Stages.ToList(), stage => stage.Type("Ana"));
            Tap("btnConfirm");
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level");
            SkipSpawnChoice(world);
            Tap("btnContinue", 90);
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>() != null);
            // The starter chest unlocked, opened and collected (the README's chest session).
            foreach (var name in new[] { "btnChest0", "btnStart", "btnOpen" })
                Tap(name);
            RunUntil(() => profile.BattleRewardChests[0].State == DBMeta.ChestState.Empty);
            for (int i = 0; i < 12 && StageRenderer.Find("btnCollect", out _) == null; i++)
                Tap("background");
            Tap("btnCollect");
            Tap("btnBack");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>() != null);
            int coins = profile.GetCurrency("coin");

            // Battle: the menu turns busy (a second tap takes nothing); the quickMatch link gets a room from the
            // platform's matchmaker and the match runs on the World level, with its bots.
            Tap("btnBattle");
            var battle = StageRenderer.Find("btnBattle", out var stage);
            Assert.False(battle != null && stage.Tap(battle));
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level");
            var link = world.GetClient().CurrentClientLink;
            Assert.Equal(("quickMatch", Ixtarex.Engine.ClientComponent.ClientMode.Automatch), (link.Id, link.Settings.ClientMode));
            Assert.NotNull(link.Room);
            SkipSpawnChoice(world);
            RunUntil(() => Top<GameRoot, global::UserInterface.Menus.Results.ResultsMenu>()?.Visible == true, 90);
            Assert.True(profile.FTUEFinishedSecondBattle);
            var record = world.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().Single().LocalPlayerRecord;
            int players = world.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().Single().PlayerRecords.Count;
            var placement = record.Rank == 1 ? DBMeta.BattlePlacementType.Win
                : record.Rank < players / 2 ? DBMeta.BattlePlacementType.Top : DBMeta.BattlePlacementType.Bottom;

            // Home: the start-up config's steps, each claimed or continued: the starter chest's gift, the weapon's gift,
            // the daily login and the weapon event (the day-one content still locked), then home with the gear tutorial.
            Tap("btnContinue");
            Tap("btnConfirm");
            RunUntil(() => profile.FTUESecondRewardGiven);
            Tap("btnConfirm");
            RunUntil(() => profile.FTUEWeaponGiven && Top<MainRoot, global::UserInterface.Menus.DailyLogin.DailyLoginMenu>() != null);
            Tap("btnStart");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Events.EventsMenu>() != null);
            Tap("btnStart");
            RunUntil(() => (StageRenderer.Find("dialog.textfield", out _) as Ixtarex.Engine.UI.Flash.Text.Textfield)?.Text == global::Strings.Tutorial.TextGear.ToString());
            // The placement's rewards are given: coins and its chest, in the home's first chest slot.
            Assert.NotNull(Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>());
            Assert.NotNull(StageRenderer.Find("btnChest0", out _));
            Assert.True(profile.GetCurrency("coin") > coins);
            Assert.Contains(profile.BattleRewardChests, chest => profile.GetChestByType(chest.ChestType)?.m_type == placement);
        }

        [Fact]
        public void AtHomeACardIsUpgradedForItsCostAndEquippedAndABodyPartCardChangesTheCharacter()
        {
            // The README session, the first battle's spawn choice skipped, to the home menu.
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            var world = GameApplication.Instance.World;
            Tap("btnContinue");
            Tap("btnSkin");
            Tap("userName");
            Assert.Contains(StageRenderer.Stages.ToList(), stage => stage.Type("Ana"));
            Tap("btnConfirm");
            RunUntil(() => world.Peer.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().SingleOrDefault()?.GamePhase
                == global::Game.GameplaySessionComponent.GameSessionPhase.ChoosingSpawn);
            var serverSession = world.Peer.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().Single();
            serverSession.SkipTime(serverSession.SpawnSeconds);
            Tap("btnContinue", 90);
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>() != null);
            var profile = world.Peer.Root.AllComponents.OfType<TORBELIX.MainMenu.CharacterCustomisationComponent>().Single().Profile;

            // The gear: each card tapped at its place in its row, as the screen prints it.
            Tap("btnGear");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Inventory.InventoryMenu>()?.collection.NumChildren > 0);
            var menu = Top<MainRoot, global::UserInterface.Menus.Inventory.InventoryMenu>();
            string PlaceOf(string row, string item) => row + "." + ((MovieClip)menu.GetChildByName(row)).Children.ToList()
                .FindIndex(c => ((global::UserInterface.Shared.Gear.CardButton)c).Data.gearItem.m_name == item);

            // The Pistol has one copy of the two its next level takes: refused. The Medkit's upgrade costs
            // the coins and copies of its rarity and level in DBMeta.
            Tap(PlaceOf("equipped", "Pistol"));
            Tap("btnUpgrade");
            var cost = profile.GetDatabaseMeta().m_gearRarityUpgradeCosts.Single(c => c.m_type == DBMeta.Rarity.Epic && c.m_level == 1);
            int coins = profile.GetCurrency("coin"), copies = profile.Gear["Medkit"].Quantity;
            Tap(PlaceOf("equipped", "Medkit"));
            Tap("btnUpgrade");
            RunUntil(() => menu.equipped.Children.OfType<global::UserInterface.Shared.Gear.CardButton>().Any(c => c.Data.gearItem.m_name == "Medkit" && c.Data.level == 2));
            Assert.Equal((coins - cost.m_coins, copies - cost.m_duplicates, 1), (profile.GetCurrency("coin"), profile.Gear["Medkit"].Quantity, profile.Gear["Pistol"].Level));

            // A collection card takes the place of the equipped card of its type.
            Tap(PlaceOf("collection", "StealthCloak"));
            Tap("btnEquip");
            RunUntil(() => profile.Gear["StealthCloak"].Equipped && !profile.Gear["Shield"].Equipped);

            // A body part card tapped is worn: the character's part and the profile's parts change.
            Tap("btnBack");
            Tap("btnCharacter");
            Tap("content.2");
            RunUntil(() => profile.BodyParts.Contains("HeadBeanieMale") && !profile.BodyParts.Contains("HeadCapMale"));
        }

        [Fact]
        public void WithTheQaSetupACheatGivesCurrencyTrackedEventsReachDeltaDnaAndSettingsDebugShowsTheWorldExplorer()
        {
            federation.SetUp(System.IO.Path.Combine(AppContext.BaseDirectory, "Setup.QA.json"));
            // A new process's: the cheat components start enabled until a handshake's reply says otherwise.
            global::Game.Components.Utils.HomeCheatComponent.EnabledOnStart = true;
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            var world = GameApplication.Instance.World;
            var profile = world.Peer.Root.AllComponents.OfType<TORBELIX.MainMenu.CharacterCustomisationComponent>().Single().Profile;
            // The handshake allows the cheats and enables the debug tools: the virtual controller shows (L, unless it
            // started visible, enabled before its root came), and its key gives 1000 soft currency (Get1000SoftCurrency).
            var pad = world.Root.AllComponents.OfType<global::SharedComponents.UserInterface.Diagnostics.VirtualController.VirtualControllerComponent>().Single();
            RunUntil(() => profile.AllowCheats && pad.Enabled);
            int coins = profile.GetCurrency("coin");
            if (!pad.Visible)
                PressKey(InputManager.Key.L);
            PressKey(InputManager.Key.RightBracket);
            // The device's key runs the client's cheat, which the server gives the coins for, once.
            Assert.Equal(coins + 1000, profile.GetCurrency("coin"));

            // DeltaDNA started ("dev") for the signed-in user: the disclaimer's checkpoint reaches it.
            Tap("btnContinue");
            RunUntil(() => output.Lines.Any(line => line.StartsWith("[deltadna] event tutorialUITracking {tutorialCheckpoint=DisclaimerAgreed}")));

            // The first battle, then home.
            Tap("btnSkin");
            Tap("userName");
            Assert.Contains(StageRenderer.Stages.ToList(), stage => stage.Type("Ana"));
            Tap("btnConfirm");
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level");
            var serverSession = world.Peer.Root.AllComponents.OfType<global::Game.GameplaySessionComponent>().Single();
            RunUntil(() => serverSession.GamePhase == global::Game.GameplaySessionComponent.GameSessionPhase.ChoosingSpawn);
            serverSession.SkipTime(serverSession.SpawnSeconds);
            Tap("btnContinue", 90);
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>() != null);

            // Key C gives the battle reward chest that the cheat names: the server's profile holds it in a slot, and the
            // home shows it in its chest slots.
            PressKey(InputManager.Key.C);
            RunUntil(() => profile.BattleRewardChests.Count(c => c?.ChestType == "RCB1") == 1 && StageRenderer.Find("btnChest1", out _) != null);

            // Settings shows the debug button, which opens the world explorer on the debug menu stack; its CHEAT row
            // lists the home cheats, and the tapped verb runs once.
            Tap("btnIxtarex");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Settings.SettingsMenu>()?.btnDebug.Visible == true);
            Tap("btnDebug");
            var debugMenus = global::SharedComponents.UserInterface.Diagnostics.DebugComponent.MenuStack;
            RunUntil(() => debugMenus.Top is global::SharedComponents.UserInterface.Diagnostics.WorldExplorer.WorldExplorer && !debugMenus.Busy);
            Tap("objectsList.2");
            coins = profile.GetCurrency("coin");
            Tap("controlList.1");
            Assert.Equal(coins + 1000, profile.GetCurrency("coin"));
            Tap("btnClose");
            RunUntil(() => debugMenus.Top == null && !debugMenus.Busy);

            // Escape leaves Settings.
            PressKey(InputManager.Key.Esc);
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Home.HomeMenu>() != null);
        }

        [Fact]
        public void ABannedAccountIsNotConnectedAndSeesTheBanPopup()
        {
            // A new process's error queue (the queue is the process's).
            foreach (var (name, value) in new (string, object)[] { ("_queuedMessages", null), ("_waitingForConfirmation", false), ("_requireRestart", false) })
                typeof(TORBELIX.ErrorNotificationComponent).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, value);
            var setup = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(setup, "{ \"bans\": [ \"anonymous:" + Environment.MachineName + "\" ] }");
            federation.SetUp(setup);
            System.IO.File.Delete(setup);

            RunUntil(() => (StageRenderer.Find("btnOk", out _)?.Parent as global::UserInterface.Popups.Notification.NotificationPopup)?.message.Text == global::Strings.Global.ErrorMessageBanned.ToString());
            var world = GameApplication.Instance.World;
            Assert.Equal("Levels/Connection/Connection.level", world.CurrentLevelPath);
            Assert.Null(world.GetClient().CurrentClientLink.Connection);
        }
    }
}
