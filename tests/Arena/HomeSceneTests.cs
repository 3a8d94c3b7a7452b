using Game;
using Ixtarex.Engine;
using TORBELIX.MainMenu;
using UserInterface;
using UserInterface.BridgeTypes;
using Tests.Start;
using Xunit;

namespace Tests.Arena
{
    /// <summary>The home scene's animators, as the MainMenu level places them, follow what the main bridge asks.</summary>
    public class HomeSceneTests : StartTest
    {
        private MainBridgeComponent bridge;

        /// <summary>The program started, until the home level's first screen shows.</summary>
        private void StartHome()
        {
            LaunchToFirstScreen();
            bridge = Client.LevelComponents.GetComponent<MainBridgeComponent>();
        }

        private static T Placed<T>(string name) where T : Component
        {
            return Client.Root.GetChildByName(name, true).GetComponent<T>();
        }

        [Fact]
        public void ChestPlaysTheClipItsSlotIsAskedForAndReportsItsLength()
        {
            StartHome();
            var chest = Placed<ChestAnimatorComponent>("Chest1");

            Assert.Equal(1000u, bridge.RequestChestAnim(1, ChestAnimation.DeliveryStart));
            Assert.Equal("chest_drop_enter", chest.Animator.CurrentClipName);
            Assert.False(chest.Animator.Loop);

            bridge.RequestChestAnim(1, ChestAnimation.Opening);
            Assert.Equal("chest_opening", chest.Animator.CurrentClipName);
            Assert.True(chest.CoinAnimation.Enabled);

            // Another slot's request leaves this chest as it is.
            bridge.RequestChestAnim(0, ChestAnimation.DockingStart);
            Assert.Equal("chest_opening", chest.Animator.CurrentClipName);
            Assert.Equal("chest_docking_01", Placed<ChestAnimatorComponent>("Chest0").Animator.CurrentClipName);

            bridge.RequestChestAnim(1, ChestAnimation.SitOn1);
            Assert.Equal("chest_sit_01", chest.Animator.CurrentClipName);
            Assert.True(chest.Animator.Loop);
            Assert.Equal(1.05f, chest.Animator.TimeScale, 3);

            // A winner's chest (Silver) switches to the winner look.
            bridge.ProvideRewardChestType(1, DBMeta.BattlePlacementType.Silver);
            Assert.True(chest.Winner.Enabled);
            Assert.False(chest.Standard.Enabled);
            bridge.ProvideRewardChestType(1, DBMeta.BattlePlacementType.Bottom);
            Assert.False(chest.Winner.Enabled);
            Assert.True(chest.Standard.Enabled);
        }

        [Fact]
        public void MapOpensAndClosesWhenAsked()
        {
            StartHome();
            var map = Placed<MapAnimatorComponent>("Map");
            Assert.Equal("map_closed_state", map.Animator.CurrentClipName);

            bridge.RequestMapAnim(MapAnimation.Open);
            Assert.Equal("map_opening", map.Animator.CurrentClipName);
            bridge.RequestMapAnim(MapAnimation.Close);
            Assert.Equal("map_closing", map.Animator.CurrentClipName);
        }

        [Fact]
        public void BeforeABattleThePortalOpensAndTheMoneyBotIdlesWhenAsked()
        {
            StartHome();
            var portal = Placed<PortalAnimatorComponent>("Portal");
            var moneyBot = Placed<MoneyBotAnimatorComponent>("Money Bot");
            Assert.Equal("portal_closed_state", portal.Animator.CurrentClipName);

            // As MainRoot asks before the first battle: the portal opens; the money bot's run is no clip of its own.
            bridge.RequestPortalAnim(PortalAnimation.Active);
            bridge.RequestMoneyBotAnim(MoneyBotAnimation.InRun);
            Assert.Equal("portal_opening", portal.Animator.CurrentClipName);
            Assert.Null(moneyBot.Animator.CurrentClipName);

            // A close follows only an opening; the home's idle request loops the money bot's idle clip.
            bridge.RequestPortalAnim(PortalAnimation.Hide);
            Assert.Equal("portal_closing", portal.Animator.CurrentClipName);
            bridge.RequestPortalAnim(PortalAnimation.Close);
            Assert.Equal("portal_closing", portal.Animator.CurrentClipName);
            bridge.RequestMoneyBotAnim(MoneyBotAnimation.NormalIdle1);
            Assert.Equal("moneybot_idle_01", moneyBot.Animator.CurrentClipName);
            Assert.True(moneyBot.Animator.Loop);
        }
    }
}
