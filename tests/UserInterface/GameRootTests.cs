using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Hud.Player;
using UserInterface.Hud.Spectator;
using UserInterface.Loading.Battle;
using UserInterface.Popups.Notification;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>The battle level's root on a stage, with the test in the game's place on the other side of the bridge.</summary>
    public class GameRootTests : UiTest
    {
        private static T Shown<T>(DisplayObjectContainer root) where T : DisplayObject
        {
            return Assert.Single(root.Children.OfType<T>(), m => m.Visible);
        }

        [Fact]
        public void GameRootShowsTheBattleScreenThenTheMenusTheGameAsks()
        {
            Texts["Global.Fraction"] = "{0}/{1}";
            var stage = new Stage { World = GameApplication.Instance.World };
            var bridge = BridgeComponent.GetBridge<GameBridgeComponent>(stage);
            var root = new GameRoot();
            stage.AddChild(root);
            Frames(1);
            Shown<BattleScreen>(root);
            Assert.Equal(typeof(GameRoot), LoadingScreen.LastRoot);

            // The player's HUD shows the meters the game sets up; the HUD says when it is ready.
            int ready = 0;
            bridge.SharedBridgeReadyRequested += () => ready++;
            bridge.ShowMenu(MenuType.PlayerHUD);
            Frames(30);
            var hud = Shown<PlayerHUD>(root);
            Assert.Equal(1, ready);
            bridge.SetupHealth(120, 3, 90, 0);
            bridge.SetPlayerLevel(4);
            Assert.Equal("90/120", hud.healthMeter.valueBox.Text);
            Assert.Equal("4", hud.healthMeter.levelBox.Text);

            // A popup comes on the popup layer, above the menus; the spectator HUD takes the HUD's place.
            bridge.ShowPopup(PopupType.Notification, new NotificationPopupData(this, Strings.Global.ErrorTitle,
                Strings.Global.ErrorMessage, Strings.Global.ButtonOkay));
            Frames(1);
            var layer = (DisplayObjectContainer)root.Children.Last();
            Shown<NotificationPopup>(layer);
            Assert.True(bridge.IsAnyPopupShown());
            bridge.HideTopMenu();
            bridge.ShowMenu(MenuType.SpectatorHUD);
            Frames(30);
            var spectator = Shown<SpectatorHUD>(root);
            bridge.SetEnergy(1500);
            Assert.Equal("1,500", spectator.energy.amount.Text);
            Assert.DoesNotContain(root.Children.OfType<PlayerHUD>(), m => m.Visible);
        }

        [Fact]
        public void SoundMarkersReuseFreedSlotsAndSayWhetherTheyAreOnScreen()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var bridge = BridgeComponent.GetBridge<GameBridgeComponent>(stage);
            var root = new GameRoot();
            stage.AddChild(root);
            bridge.ShowMenu(MenuType.PlayerHUD);
            Frames(30);
            var size = Shown<PlayerHUD>(root).Stage.GlobalViewportSize;

            Assert.Equal(0, bridge.AddSoundMarker(SoundMarkerType.Movement));
            Assert.Equal(1, bridge.AddSoundMarker(SoundMarkerType.Gunfire));
            bridge.RemoveSoundMarker(0);
            Assert.Equal(0, bridge.AddSoundMarker(SoundMarkerType.Vision));
            Assert.Equal(2, bridge.AddSoundMarker(SoundMarkerType.Movement));

            // Inside the markers' inset the marker stands where it is; outside it only points; a slot never given is no marker.
            Assert.True(bridge.SetSoundMarkerPosition(1, size / 2));
            Assert.False(bridge.SetSoundMarkerPosition(1, new Vector2(size.X + 100, size.Y / 2)));
            Assert.False(bridge.SetSoundMarkerPosition(7, size / 2));
            bridge.RemoveSoundMarker(1);
            Assert.False(bridge.SetSoundMarkerPosition(1, size / 2));
        }
        [Fact]
        public void TheHudStickSteersThroughTheBridgeFromTheTouchPoint()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var bridge = BridgeComponent.GetBridge<GameBridgeComponent>(stage);
            var root = stage.AddChild(new GameRoot());
            bridge.ShowMenu(MenuType.PlayerHUD);
            Frames(30);
            var hud = Shown<PlayerHUD>(root);
            var size = stage.GlobalViewportSize;
            var calls = new System.Collections.Generic.List<string>();
            bridge.ThumbstickPressed += p => calls.Add("press " + p);
            bridge.ThumbstickMoved += v => calls.Add("move " + v);
            bridge.ThumbstickReleased += (moved, p, tip) => calls.Add("release " + moved + " " + p + " " + tip);

            // A free stick: a finger down on the free screen, dragged up-right past the stick's radius, then lifted.
            var down = size / 2;
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_BEGIN, down, 3);
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_MOVE, down + new Vector2(0, 34), 3);
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_MOVE, down + new Vector2(300, -400), 3);
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_END, down + new Vector2(300, -400), 3);
            Assert.Equal(new[] { "press (0.5, 0.5)", "move (0, -0.5)", "move (0.6, 0.8)",
                "release True " + ((down + new Vector2(300, -400)) / size) + " True" }, calls);

            // A tap that does not move is a release where the finger was; touches of a button are not the stick's.
            calls.Clear();
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_BEGIN, new Vector2(100, 100), 4);
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_END, new Vector2(100, 100), 4);
            Assert.True(stage.Tap(hud.btnJump));
            Assert.Equal(new[] { "press " + (new Vector2(100, 100) / size), "release False " + (new Vector2(100, 100) / size) + " True" }, calls);
        }

        [Fact]
        public void ACancellableToolFiresOnEveryDrag()
        {
            var stage = new Stage { World = GameApplication.Instance.World };
            var bridge = BridgeComponent.GetBridge<GameBridgeComponent>(stage);
            var root = stage.AddChild(new GameRoot());
            bridge.ShowMenu(MenuType.PlayerHUD);
            Frames(30);
            var tool = Shown<PlayerHUD>(root).btnTool;
            bridge.SetActionButton(HudElement.Tool, "Grenade", DBGame.AbilityAimType.Cancellable);
            bridge.SetActionButtonState(HudElement.Tool, ActionButtonState.Normal);
            // The consumable and truce buttons (drawn over the tool here) are put away.
            bridge.SetVisibility(HudElement.Consumable, false);
            bridge.SetVisibility(HudElement.TruceButton, false);
            var actions = new System.Collections.Generic.List<GameAction>();
            bridge.GameActionRequested += actions.Add;

            // Each drag of the tool starts its aim and uses it; the release puts the aim away for the next drag.
            var at = tool.LocalToGlobal(Vector2.Zero);
            for (int i = 0; i < 2; i++)
            {
                stage.SendTouch(TouchEventArgs.TouchType.TOUCH_BEGIN, at, 5);
                stage.SendTouch(TouchEventArgs.TouchType.TOUCH_MOVE, at + new Vector2(60, 0), 5);
                stage.SendTouch(TouchEventArgs.TouchType.TOUCH_END, at + new Vector2(60, 0), 5);
            }
            Assert.Equal(new[] { GameAction.UseTool, GameAction.UseTool }, actions);
            Assert.False(tool.DirectionVisible);
        }
    }
}
