/*
 * Checks the menus a battle shows, pushed on a menu stack, with the test answering the
 * GameBridgeComponent's requests in the game's place. The results test provides ranks, rewards and
 * a chest through one request and counts leave requests; the victory test checks the menu's call
 * to action and that it takes no touches. Each instance builds its own stage, stack and bridge.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Menus.Results;
using UserInterface.Menus.Victory;
using Xunit;
using static Ixtarex.Engine.InputManager;

namespace Tests.UserInterface
{
    /// <summary>The menus a battle shows, on a menu stack, with the test in the game's place.</summary>
    public class BattleMenuTests : UiTest
    {
        private readonly Stage _stage;
        private readonly Sprite _layer;
        private readonly MenuStack _stack = new MenuStack();
        private readonly GameBridgeComponent _bridge;

        public BattleMenuTests()
        {
            _stage = NewStage(out _layer);
            _bridge = BridgeComponent.GetBridge<GameBridgeComponent>(_stage);
        }

        [Fact]
        public void ResultsShowTheRanksRewardsAndChestOfTheMatch()
        {
            Texts["Menus.ResultsTop10"] = "Top ten!";
            var results = new List<MatchResult>
            {
                new MatchResult("Ana", "a", 1, 5), new MatchResult("Bo", "b", 2, 3),
                new MatchResult("Cy", "c", 3, 1), new MatchResult("Di", "d", 4, 0),
            };
            var chest = new DBMeta.RewardChest { m_name = "win", m_type = DBMeta.BattlePlacementType.Win };
            // The 2 is the player's rank: rank 2 selects ItemAt(1), Bo's row, as ranks count from
            // 1 and rows from 0.
            _bridge.MatchResultsInfoRequested += () => _bridge.ProvideMatchResultsInfo(results, 2,
                new List<MatchReward> { new MatchReward(MatchRewardType.SoftCurrency1, 150) },
                new List<MatchReward> { new MatchReward(MatchRewardType.HardCurrency3, 2) }, chest, false);
            int leave = 0;
            _bridge.LeaveMatchResultsRequested += () => leave++;

            var menu = Push<ResultsMenu>(_stack, _layer);
            Assert.True(menu.Visible);
            Assert.Equal(new[] { "Ana", "Bo", "Cy", "Di" }, menu.resultsPane.content.Items.Select(r => r.playerName.Text));
            Assert.Same(menu.resultsPane.content.ItemAt(1), menu.resultsPane.content.SelectedRank);
            // Each reward appears as its type name and amount, one per line.
            Assert.Equal("SoftCurrency1 150\nHardCurrency3 2", menu.rewards.rewardsText.Text);

            // The rewards come in with the chest once the results pane has shown.
            Frames(40);
            Assert.True(menu.rewards.Visible);
            Assert.True(menu.rewards.chestBot.Visible);
            Assert.False(menu.rewards.chestBot.fullText.Visible);

            // Back is refused; continue leaves the results once.
            _bridge.PressKey(Key.Esc);
            Assert.Equal(1, GameApplication.Instance.GetSystem<MenuManager>().CannotGoBackShown);
            Assert.True(_stage.Tap(menu.btnContinue));
            // The second tap returns false, because the button takes no more taps, and leave stays
            // at 1.
            Assert.False(_stage.Tap(menu.btnContinue));
            Assert.Equal(1, leave);
        }

        [Fact]
        public void VictoryCallsTheWinAndTakesNoTouches()
        {
            var menu = Push<VictoryMenu>(_stack, _layer);
            // MouseEnabled false means touches are not taken by the menu.
            Assert.False(menu.MouseEnabled);
            var message = Assert.Single(menu.callToAction.Children.OfType<global::UserInterface.Shared.Hud.Message>());
            // The call to action holds exactly one message, whose text key is the win call.
            Assert.Equal("ActionPhase.CallToActionWinGame", message.Data.Config.m_text);
        }
    }
}
