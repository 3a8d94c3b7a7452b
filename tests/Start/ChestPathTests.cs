using System.Linq;
using Game;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface;
using UserInterface.Menus.Gift;
using UserInterface.Menus.Home;
using UserInterface.Shared.Menus;
using Xunit;

namespace Tests.Start
{
    /// <summary>The chest flow from home, after the README's session: the starter chest of the first battle.</summary>
    public partial class StartPathTests
    {
        /// <summary>The README's session up to the first battle's gift (the starter chest given at home); the server's profile.</summary>
        private static TORBELIXPlayerProfileComponent PlayTheFirstBattle()
        {
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.Disclaimer.DisclaimerMenu>() != null);
            Tap("btnContinue");
            Tap("btnSkin");
            Tap("userName");
            Assert.Contains(StageRenderer.Stages.ToList(), stage => stage.Type("Ana"));
            Tap("btnConfirm");
            var world = GameApplication.Instance.World;
            RunUntil(() => world.CurrentLevelPath == "Levels/World/World.level"
                && Top<GameRoot, global::UserInterface.Hud.Player.PlayerHUD>() != null);
            var session = world.Peer.Root.AllComponents.OfType<GameplaySessionComponent>().Single();
            session.SkipTime(session.SpawnSeconds);
            RunUntil(() => Top<GameRoot, global::UserInterface.Menus.Results.ResultsMenu>()?.Visible == true, 90);
            Tap("btnContinue");
            RunUntil(() => Top<MainRoot, GiftMenu>() != null);
            return world.Peer.Root.AllComponents.OfType<TORBELIX.MainMenu.CharacterCustomisationComponent>().Single().Profile;
        }

        [Fact]
        public void TheStarterChestUnlocksOpensAndItsDropsAreCollectedHome()
        {
            var profile = PlayTheFirstBattle();
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, HomeMenu>() != null);

            // The chest info shows the chest's meta row (StarterChest: 50 to 51 coins, 3 cards).
            Tap("btnChest0");
            RunUntil(() => (StageRenderer.Find("cards", out _) as Textfield)?.Text == "3");
            Assert.Equal("50 - 51", (StageRenderer.Find("coins", out _) as Textfield).Text);
            Tap("btnStart");
            // Unlocking, the chest holds its drops, rolled from the row.
            var chest = profile.BattleRewardChests[0];
            Assert.Equal(DBMeta.ChestState.Unlocking, chest.State);
            Assert.Equal(3, chest.Items.Count);
            int coins = profile.GetCurrency("coin"), drop = chest.Coins["coin"];

            // Home, a tap on the unlocking chest shows its info, where the row's unlock time (10 s) counts down to Open.
            // Back home, the tutorial says to open the ready chest; a tap on it shows the contents, which the server collects.
            Tap("btnBack");
            Tap("btnChest0");
            RunUntil(() => StageRenderer.Find("btnOpen", out _) != null);
            Tap("btnBack");
            RunUntil(() => (StageRenderer.Find("dialog.textfield", out _) as Textfield)?.Text == global::Strings.Tutorial.TextOpenChest.ToString());
            Tap("btnChest0");
            RunUntil(() => profile.BattleRewardChests[0].State == DBMeta.ChestState.Empty);
            Assert.Equal(coins + drop, profile.GetCurrency("coin"));

            // A tap skips each reveal (cards, level-ups, coins) to the summary; Collect goes home.
            for (int i = 0; i < 12 && StageRenderer.Find("btnCollect", out _) == null; i++)
                Tap("background");
            Tap("btnCollect");
            RunUntil(() => Top<MainRoot, HomeMenu>()?.currencyBar.SoftCurrencyAmount == profile.GetCurrency("coin"));
            Assert.Null(StageRenderer.Find("btnChest0", out _));
            Assert.True(profile.FTUEOpenedStarterChest);
        }

        [Fact]
        public void AnInstantUnlockInTheChestTutorialGivesTheUnlockButtonBackToTheChestInfo()
        {
            PlayTheFirstBattle();
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, HomeMenu>() != null);

            // After Start the tutorial lends btnUnlock to its overlay; the starter chest unlocks at once for nothing.
            Tap("btnChest0");
            Tap("btnStart");
            var unlock = (UnlockButton)StageRenderer.Find("btnUnlock", out _);
            Tap("btnUnlock");
            RunUntil(() => Top<MainRoot, global::UserInterface.Menus.ChestContents.ChestContentsMenu>() != null);
            // The chest info, left for the contents, has taken the button back from the tutorial.
            var parent = unlock.Parent;
            while (parent != null && !(parent is global::UserInterface.Menus.ChestInfo.ChestInfoMenu))
                parent = parent.Parent;
            Assert.NotNull(parent);
        }

        [Fact]
        public void AnInstantUnlockIsRefusedWhenTheHardCurrencyIsShort()
        {
            var profile = PlayTheFirstBattle();
            // The test's own inputs: a winner's chest (unlock cost 20) in the next slot, the hard currency down to 10.
            profile.AddBattleRewardChest("WinnerChest");
            profile.SpendCurrency("cash", profile.GetCurrency("cash") - 10, GameTrackingComponent.SpendAction.BUY, GameTrackingComponent.Screen.SHOP);
            Tap("btnConfirm");
            RunUntil(() => Top<MainRoot, HomeMenu>() != null);

            Tap("btnChest1");
            Tap("btnStart");
            Assert.Equal(DBMeta.ChestState.Unlocking, profile.BattleRewardChests[1].State);
            RunUntil(() => (StageRenderer.Find("btnUnlock", out _) as UnlockButton)?.Amount.Text == "20");
            var unlock = StageRenderer.Find("btnUnlock", out var stage) as UnlockButton;
            Assert.Equal("20", unlock.Amount.Text);
            int coins = profile.GetCurrency("coin");
            stage.Tap(unlock);
            for (int i = 0; i < 30; i++)
            {
                MainLoop.Frame();
                System.Threading.Thread.Sleep(16);
            }
            // The currencies and the chest are as they were.
            Assert.Equal((10, coins), (profile.GetCurrency("cash"), profile.GetCurrency("coin")));
            Assert.Equal(DBMeta.ChestState.Unlocking, profile.BattleRewardChests[1].State);
        }
    }
}
