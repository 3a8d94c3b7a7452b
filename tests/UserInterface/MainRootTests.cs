using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Loading.Connection;
using UserInterface.Menus.Character;
using UserInterface.Menus.Disclaimer;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>The home level's root on a stage, with the test in the game's place on the other side of the bridge.</summary>
    public class MainRootTests : UiTest
    {
        private readonly Stage _stage;
        private readonly MainBridgeComponent _bridge;
        private readonly MainRoot _root;
        private readonly List<PlayMode> _started = new List<PlayMode>();

        public MainRootTests()
        {
            _stage = new Stage { World = GameApplication.Instance.World };
            _root = new MainRoot();
            _bridge = BridgeComponent.GetBridge<MainBridgeComponent>(_stage);
            _bridge.StartGameRequested += (mode, spectator) => _started.Add(mode);
            _bridge.CharacterAnimRequested += animation => 500;
        }

        /// <summary>The menu the root shows (the last of its menus that is visible), or null.</summary>
        private Menu Top => _root.Children.OfType<Menu>().LastOrDefault(m => m.Visible && !(m is global::UserInterface.Tutorial.Tutorial));

        private void Settle(int frames = 240) => Frames(frames);

        [Fact]
        public void AStepAlreadyShownIsNotShownAgain()
        {
            // The game answers once and then no more: the root goes on from its own copy, the shown step cleared.
            _stage.AddChild(_root);
            Frames(1);
            _bridge.ProvideStartUpConfig(new StartUpConfig { disclaimer = true, createCharacter = true });
            Settle();
            Assert.True(_stage.Tap(Assert.IsType<DisclaimerMenu>(Top).btnContinue));
            Settle();
            Assert.IsType<CharacterMenu>(Top);

            // A later config pushes no step over the one shown, and no second tutorial or connection screen.
            _bridge.ProvideStartUpConfig(new StartUpConfig { disclaimer = true });
            Settle();
            Assert.IsType<CharacterMenu>(Top);
            Assert.Single(_root.Children.OfType<global::UserInterface.Tutorial.Tutorial>());
            Assert.Empty(_root.Children.OfType<ConnectionScreen>());
        }
    }
}
