/*
 * Tests for the shared HUD and menu parts, driven the way the game drives them. Each test that
 * needs the game builds its own stage on the running world, adds the part, and feeds data through
 * the bridge component for that stage. Engine frames, at 1/60 s each from UiTest, advance the
 * count-ups, slides and timers between the assertions.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Shared.Hud;
using UserInterface.Shared.Menus;
using Xunit;

namespace Tests.UserInterface
{
    public class SharedPartsTests : UiTest
    {
        [Fact]
        public void CurrencyBarCountsToWhatTheGameProvides()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var bar = stage.AddChild(new CurrencyBar());
            var ended = new List<CurrencyBar.Elements>();
            bar.CurrencyAnimationEnded += ended.Add;
            bar.AddListeners();
            var bridge = BridgeComponent.GetBridge<MainBridgeComponent>(stage);

            // The first amounts show at once; a change counts up over a second, then says which one ended.
            bridge.ProvideCurrencies(1500, 20, 3, 4);
            Assert.Equal("1,500", bar.hardCurrency.amount.Text);
            Assert.Equal("20", bar.softCurrency.amount.Text);
            bridge.ProvideCurrencies(2500, 20, 3, 4);
            // Thirty frames is half of the one-second count-up, so the shown amount must lie
            // strictly between 1500 and 2500.
            Frames(30);
            var halfway = int.Parse(bar.hardCurrency.amount.Text.Replace(",", ""));
            Assert.InRange(halfway, 1501, 2499);
            // Seventy frames in all is past the second, so the count has ended on the exact value.
            Frames(40);
            Assert.Equal("2,500", bar.hardCurrency.amount.Text);
            // Only hard currency changed, so exactly one ended event is expected, and it names
            // HardCurrency.
            Assert.Equal(new[] { CurrencyBar.Elements.HardCurrency }, ended);
            bar.RemoveListeners();
            // With listeners removed, this update must not reach the bar, so the amount stays at
            // 2500.
            bridge.ProvideCurrencies(9, 9, 9, 9);
            Assert.Equal(2500, bar.HardCurrencyAmount);
        }

        [Fact]
        public void CurrencyBarShowsAFirstAmountOfZero()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var bar = stage.AddChild(new CurrencyBar());
            bar.AddListeners();
            BridgeComponent.GetBridge<MainBridgeComponent>(stage).ProvideCurrencies(0, 20, 3, 4);
            // A first amount is shown at once even when it is zero.
            Assert.Equal("0", bar.hardCurrency.amount.Text);
        }

        [Fact]
        public void AnAnimatedTabKeepsTheStateItIsGiven()
        {
            var tab = new global::UserInterface.Menus.Customization.CustomizeOption();
            tab.IsActive = true;
            Assert.Equal("Active", tab.State);
            // Disabling wins over the active state set just before.
            tab.Enabled = false;
            Assert.Equal(Ixtarex.Casper.Interaction.Button.StateDisabled, tab.State);
        }

        [Fact]
        public void ATabOrAnAudioButtonRunsItsPressWhenActivated()
        {
            var tab = new global::UserInterface.Menus.Customization.CustomizeOption();
            object pressed = null;
            tab.PressTab = t => pressed = t;
            tab.Activate();
            Assert.Same(tab, pressed);

            var button = new global::SharedComponents.UserInterface.Control.AcceptAudioButton();
            // The button passes itself as the data handed to its interaction, which the assertion
            // checks with Assert.Same.
            button.SetInteraction(data => pressed = data, button);
            button.Activate();
            Assert.Same(button, pressed);
        }

        [Fact]
        public void ProgressionBarShowsEachProgressOnItsOwnBar()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var bar = stage.AddChild(new ProgressionBar());
            bar.AddListeners();
            // Of the three progress values, the first sets the player level and the third the
            // league level; the second is not checked.
            BridgeComponent.GetBridge<MainBridgeComponent>(stage).ProvidePlayerProgress(
                new LevelProgress(3, 0, 100, 50), new LevelProgress(2, 0, 100, 20), new LevelProgress(7, 0, 2000, 1250));
            Assert.Equal("3", bar.playerLevel.levelValue.Text);
            Assert.Equal("7", bar.leagueLevel.levelValue.Text);
        }

        [Fact]
        public void KillFeedShowsTheLastFourKills()
        {
            // The HUD SWF is loaded before the feed is built, as UiTest.Push does for menus.
            FlashEngine.Instance.GetFile("Menu/Swf/PlayerHUD.swf");
            var feed = new KillFeed();
            // Five kills into a feed that shows four, so the oldest, victim1, must be gone.
            for (int i = 1; i <= 5; i++)
                feed.ShowMessage("victim" + i, "killer" + i, "rifle");
            var shown = feed.Children.OfType<KillMessage>().Where(m => m.Visible).Select(m => m.victim.Text).ToList();
            Assert.Equal(4, shown.Count);
            Assert.DoesNotContain("victim1", shown);
            Assert.Contains("victim5", shown);
            // The top row holds for a second after sliding in, then leaves, and the next one moves up.
            Frames(150);
            // Rows with zero alpha have left already, so they are not counted.
            shown = feed.Children.OfType<KillMessage>().Where(m => m.Visible && m.Alpha > 0).Select(m => m.victim.Text).ToList();
            Assert.Equal(3, shown.Count);
            Assert.DoesNotContain("victim2", shown);
        }
        [Fact]
        public void FeedbackShowsThreeAtOnceAndTheHighestPriorityWaitingComesNext()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var bridge = BridgeComponent.GetBridge<GameBridgeComponent>(stage);
            var root = stage.AddChild(new GameRoot());
            bridge.ShowMenu(MenuType.PlayerHUD);
            Frames(30);
            var feedback = root.Children.OfType<global::UserInterface.Hud.Player.PlayerHUD>().Single().feedback;
            void Add(DBGame.NotificationType name, int priority, uint duration) => bridge.AddFeedbackMessage(new MessageData
            {
                Config = new DBGame.Notification { m_name = name, m_priority = priority, m_duration = duration, m_text = "HUD.Warning" },
            });

            Add(DBGame.NotificationType.HURT, 0, 100);
            Add(DBGame.NotificationType.HURT, 0, 5000);
            Add(DBGame.NotificationType.HURT, 0, 5000);
            Add(DBGame.NotificationType.LOOT, 1, 5000);
            // LOOT and MAX_HEALTH find no free place and wait.
            Add(DBGame.NotificationType.MAX_HEALTH, 5, 5000);
            Assert.Equal(3, feedback.Children.OfType<NegativeMessage>().Count());
            Assert.Empty(feedback.Children.OfType<PickUpMessage>());

            // The first one's time is up: the waiting message of the highest priority takes the free place.
            Frames(30);
            // With one place free, MAX_HEALTH at priority 5 wins over LOOT at priority 1 and shows
            // as a PositiveMessage, while LOOT keeps waiting.
            Assert.Equal(2, feedback.Children.OfType<NegativeMessage>().Count());
            Assert.Single(feedback.Children.OfType<PositiveMessage>());
            Assert.Empty(feedback.Children.OfType<PickUpMessage>());
        }
    }
}
