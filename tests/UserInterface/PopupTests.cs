/*
 * Checks confirmation and notification popups pushed on their own stack, with the test listening
 * on the SharedBridgeComponent. A popup answers its listeners once: a second tap while it leaves,
 * a No, or a second back press adds nothing. The constructor builds the stage by hand, registers
 * both popup types on one layer and sets the title text the first popup shows.
 */
using System.Collections.Generic;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Popups.Confirmation;
using UserInterface.Popups.Notification;
using Xunit;
using static Ixtarex.Engine.InputManager;

namespace Tests.UserInterface
{
    public class PopupTests : UiTest
    {
        private readonly Stage _stage;
        private readonly MenuStack _popups = new MenuStack();
        private readonly SharedBridgeComponent _bridge;

        public PopupTests()
        {
            // The stage is given the game's World before the bridge is looked up from it.
            _stage = new Stage { World = GameApplication.Instance.World };
            var layer = new Sprite();
            _stage.AddChild(layer);
            _popups.RegisterMenuType(typeof(ConfirmationPopup), layer);
            _popups.RegisterMenuType(typeof(NotificationPopup), layer);
            _bridge = BridgeComponent.GetBridge<SharedBridgeComponent>(_stage);
            Texts["Menus.QuitAppTitle"] = "Leave the game?";
        }

        [Fact]
        public void APopupIsAnsweredOnce()
        {
            var accepted = new List<object>();
            // Only each answer's owner is recorded, to check it matches the pushed data.
            _bridge.ConfirmationPopupAccepted += (name, data) => accepted.Add(data.owner);
            var owner = new object();
            _popups.Push(typeof(ConfirmationPopup), new ConfirmationPopupData(owner, Strings.Menus.QuitAppTitle,
                Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo));
            Frames(1);
            var popup = Assert.IsType<ConfirmationPopup>(_popups.Top);
            // The title has an entry in Texts and shows it; the Yes label has none and shows its
            // key.
            Assert.Equal("Leave the game?", popup.title.Text);
            Assert.Equal("Menus.QuitAppYes", popup.btnYes.Label);

            // A second tap while the popup leaves answers nothing more.
            Assert.True(_stage.Tap(popup.btnYes));
            // The second tap still hits the button but answers nothing.
            Assert.True(_stage.Tap(popup.btnYes));
            Assert.Equal(new[] { owner }, accepted);
            Frames(2);
            Assert.Null(_popups.Top);

            // No is no answer to the listeners; the back key confirms a notification.
            _popups.Push(typeof(ConfirmationPopup), new ConfirmationPopupData(owner, Strings.Menus.QuitAppTitle,
                Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo));
            Frames(1);
            Assert.True(_stage.Tap(((ConfirmationPopup)_popups.Top).btnNo));
            Frames(2);
            // Still one answer: No is not reported as accepted.
            Assert.Single(accepted);
            var confirmed = new List<object>();
            _bridge.NotificationPopupConfirmed += (name, data) => confirmed.Add(data.owner);
            _popups.Push(typeof(NotificationPopup), new NotificationPopupData(owner, Strings.Global.ErrorTitle,
                Strings.Global.ErrorMessage, Strings.Global.ButtonOkay));
            Frames(1);
            _bridge.PressKey(Key.Back);
            // Two back presses confirm the notification once.
            _bridge.PressKey(Key.Back);
            Assert.Equal(new[] { owner }, confirmed);
            Frames(2);
            Assert.Null(_popups.Top);
        }
    }
}
