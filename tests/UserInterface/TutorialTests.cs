using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.UserInterface
{
    public class TutorialTests : UiTest
    {
        [Fact]
        public void OverlayLiftsElementsAndShowsMessages()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var home = new Sprite();
            var layer = new Sprite();
            stage.AddChild(home);
            stage.AddChild(layer);
            FlashEngine.Instance.GetFile("Menu/Swf/Tutorial.swf");
            var stack = new MenuStack();
            stack.RegisterMenuType(typeof(global::UserInterface.Tutorial.Tutorial), layer);
            stack.Push(typeof(global::UserInterface.Tutorial.Tutorial));
            Frames(1);
            var tutorial = Assert.IsType<global::UserInterface.Tutorial.Tutorial>(stack.Top);
            var bridge = BridgeComponent.GetBridge<MainBridgeComponent>(stage);

            // The overlay fades in at the alpha asked for; its visibility is what the home menu asks.
            Assert.False(bridge.GetTutorialOverlayVisibility());
            Assert.Equal(250u, bridge.ShowTutorialOverlay(0.5f));
            Assert.True(bridge.GetTutorialOverlayVisibility());

            // An element sent to the tutorial is lifted above the overlay and goes back to its place.
            var chest = new Sprite();
            home.AddChild(new Sprite());
            home.AddChildAt(chest, 0);
            bridge.SendElementToTutorial(chest, true);
            Assert.NotSame(home, chest.Parent);
            Assert.Same(tutorial, chest.Parent.Parent);
            bridge.ReturnElementFromTutorial(chest);
            Assert.Same(home, chest.Parent);
            Assert.Equal(0, home.GetChildIndex(chest));

            // The message bubble is placed by its anchor; an empty message hides it.
            var dialog = tutorial.GetChildByName("dialog");
            bridge.ShowTutorialMessage("Open the chest", new Vector2(400, 300), TutorialDialogAnchor.TopLeft);
            Assert.True(dialog.Visible);
            Assert.Equal(400, dialog.X);
            Assert.Equal(300, dialog.Y);
            bridge.HideTutorialMessage();
            Assert.False(dialog.Visible);

            // Taps on the tutorial go to the game.
            int taps = 0;
            bridge.TutorialTapped += () => taps++;
            Assert.True(stage.Tap(tutorial));
            Assert.Equal(1, taps);
        }
    }
}
