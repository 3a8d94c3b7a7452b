using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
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
            Frames(30);
            var halfway = int.Parse(bar.hardCurrency.amount.Text.Replace(",", ""));
            Assert.InRange(halfway, 1501, 2499);
            Frames(40);
            Assert.Equal("2,500", bar.hardCurrency.amount.Text);
            Assert.Equal(new[] { CurrencyBar.Elements.HardCurrency }, ended);
            bar.RemoveListeners();
            bridge.ProvideCurrencies(9, 9, 9, 9);
            Assert.Equal(2500, bar.HardCurrencyAmount);
        }

        [Fact]
        public void KillFeedShowsTheLastFourKills()
        {
            FlashEngine.Instance.GetFile("Menu/Swf/PlayerHUD.swf");
            var feed = new KillFeed();
            for (int i = 1; i <= 5; i++)
                feed.ShowMessage("victim" + i, "killer" + i, "rifle");
            var shown = feed.Children.OfType<KillMessage>().Where(m => m.Visible).Select(m => m.victim.Text).ToList();
            Assert.Equal(4, shown.Count);
            Assert.DoesNotContain("victim1", shown);
            Assert.Contains("victim5", shown);
            // The top row holds for a second after sliding in, then leaves, and the next one moves up.
            Frames(150);
            shown = feed.Children.OfType<KillMessage>().Where(m => m.Visible && m.Alpha > 0).Select(m => m.victim.Text).ToList();
            Assert.Equal(3, shown.Count);
            Assert.DoesNotContain("victim2", shown);
        }
    }
}
