using System;
using Game;
using Ixtarex.Engine;
using TORBELIX.MainMenu;
using UserInterface;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.Arena
{
    /// <summary>The home scene's animators follow what the main bridge asks (issue 12, job 1).</summary>
    public class HomeSceneTests : IDisposable
    {
        private readonly World world = new World(null, false, false);
        private readonly MainBridgeComponent bridge;

        public HomeSceneTests()
        {
            bridge = world.LevelComponents.AddComponent<MainBridgeComponent>();
        }

        public void Dispose()
        {
            world.Dispose();
        }

        private EmbeddedAnimatorComponent Animator(GameObject go, params (string name, float ms)[] clips)
        {
            var animator = go.AddComponent<EmbeddedAnimatorComponent>();
            foreach (var clip in clips)
                animator.AddClip(clip.name, clip.ms);
            return animator;
        }

        [Fact]
        public void ChestPlaysTheClipItsSlotIsAskedForAndReportsItsLength()
        {
            var go = world.Root.AddGameObject(null, "Chest1");
            var chest = go.AddComponent<ChestAnimatorComponent>();
            chest.Index = 1;
            chest.Animator = Animator(go, ("chest_drop_enter", 1800), ("chest_docking_01", 1200), ("chest_opening", 900), ("chest_sit_01", 500));
            chest.WinnerAnimator = chest.Animator;
            chest.CoinAnimation = go.AddGameObject(null, "Coins");
            chest.WinnerCoinAnimation = go.AddGameObject(null, "WinnerCoins");
            chest.Winner = go.AddGameObject(null, "Winner");
            chest.Standard = go.AddGameObject(null, "Standard");
            world.Update(1.0 / 60);

            Assert.Equal(1800u, bridge.RequestChestAnim(1, ChestAnimation.DeliveryStart));
            Assert.Equal("chest_drop_enter", chest.Animator.CurrentClipName);
            Assert.False(chest.Animator.Loop);

            bridge.RequestChestAnim(1, ChestAnimation.Opening);
            Assert.Equal("chest_opening", chest.Animator.CurrentClipName);
            Assert.True(chest.CoinAnimation.Enabled);

            // Another slot's request leaves this chest as it is, but it still answers the length.
            Assert.Equal(1200u, bridge.RequestChestAnim(0, ChestAnimation.DockingStart));
            Assert.Equal("chest_opening", chest.Animator.CurrentClipName);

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
            var go = world.Root.AddGameObject(null, "Map");
            var map = go.AddComponent<MapAnimatorComponent>();
            map.Animator = Animator(go, ("map_opening", 700), ("map_closing", 700), ("map_closed_state", 100));
            world.Update(1.0 / 60);
            Assert.Equal("map_closed_state", map.Animator.CurrentClipName);

            bridge.RequestMapAnim(MapAnimation.Open);
            Assert.Equal("map_opening", map.Animator.CurrentClipName);
            bridge.RequestMapAnim(MapAnimation.Close);
            Assert.Equal("map_closing", map.Animator.CurrentClipName);
        }

        [Fact]
        public void ExternalLinksOpenTheirPagesThroughTheGameBrowser()
        {
            var browser = world.GlobalComponents.AddComponent<GameBrowserComponent>();
            browser.DiscordUrl = "https://discord.example/game";
            browser.EulaUrl = "https://game.example/eula";
            world.Root.AddGameObject(null, "Links").AddComponent<ExternalLinksComponent>();
            world.Update(1.0 / 60);

            bridge.RequestExternalLink(ExternalLinkType.DISCORD);
            bridge.RequestExternalLink(ExternalLinkType.EULA);
            // No survey address is set: that link opens nothing.
            bridge.RequestExternalLink(ExternalLinkType.SURVEYMONKEY);
            Assert.Equal(new[] { "https://discord.example/game", "https://game.example/eula" }, browser.OpenedUrls);
        }
    }
}
