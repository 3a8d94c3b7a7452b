/*
 * Checks that the UI side and the game side of a level reach one SharedBridgeComponent, held on
 * the level's components object. A popup request made on the game side reaches a handler added on
 * the UI side. Loading another level and running one update gives a new bridge on the new level's
 * components.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.SharedComponents
{
    public class BridgeTests : System.IDisposable
    {
        /// <summary>
        /// Each test gets its own world, which Dispose releases.
        /// </summary>
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void TheUiAndTheGameGetTheSameBridgeOfTheLevel()
        {
            var ui = world.Root.AddGameObject("UI").AddComponent<SWFComponent>();
            var menu = ui.Stage.AddChild(new MovieClip());
            // The game side: the level's error popups, which ask the level's bridge to show them.
            var game = world.LevelComponents.AddComponent<TORBELIX.ErrorNotificationComponent>();

            var fromUi = menu.GetBridge<SharedBridgeComponent>();
            Assert.NotNull(fromUi);
            Assert.Same(world.LevelComponents, fromUi.GameObject);
            Assert.Same(fromUi, game.GetBridge<SharedBridgeComponent>());
            Assert.Same(fromUi, BridgeComponent.GetBridge<SharedBridgeComponent>(world));
            // The three lookups, made from different places, together create exactly one bridge
            // component.
            Assert.Single(world.LevelComponents.Components, c => c is SharedBridgeComponent);

            // What the game side asks for reaches the UI side's handler.
            PopupType shown = default;
            fromUi.ShowPopupRequested += (type, param) => shown = type;
            game.GetBridge<SharedBridgeComponent>().ShowPopup(PopupType.Confirmation);
            Assert.Equal(PopupType.Confirmation, shown);

            // A new level has its own bridge.
            world.LoadLevel(new LevelArguments { Path = "Levels/Test.level" });
            // One update runs after the load before the new bridge is looked up.
            world.Update(0.016);
            var next = BridgeComponent.GetBridge<SharedBridgeComponent>(world);
            Assert.NotSame(fromUi, next);
            Assert.Same(world.LevelComponents, next.GameObject);
        }
    }
}
