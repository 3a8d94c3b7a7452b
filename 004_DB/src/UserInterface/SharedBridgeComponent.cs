using System;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using Key = Ixtarex.Engine.InputManager.Key;

namespace UserInterface
{
    /// <summary>
    /// What every level's bridge carries: popups, the loading screen and the keys. The UI roots (LoadingScreen, MainRoot,
    /// GameRoot) answer the requests; the game side and the menus make them. A level without a Main or Game bridge gets
    /// this one.
    /// </summary>
    [KeepInHeadlessMode(false)]
    public partial class SharedBridgeComponent : BridgeComponent
    {
        public delegate void ShowPopupDelegate(PopupType popupType, object param = null);
        public delegate bool IsAnyPopupShownDelegate();
        public delegate void ShowLoadingScreenDelegate(LoadingScreenType loadingScreenType);
        public delegate void ConfirmationPopupAcceptedDelegate(string popupName, ConfirmationPopupData data);
        public delegate void NotificationPopupConfirmedDelegate(string popupName, NotificationPopupData data);
        public delegate void KeyPressedDelegate(Key key);

        public event ShowPopupDelegate ShowPopupRequested;
        public event IsAnyPopupShownDelegate IsAnyPopupShownRequested;
        public event ShowLoadingScreenDelegate ShowLoadingScreenRequested;
        public event ConfirmationPopupAcceptedDelegate ConfirmationPopupAccepted;
        public event NotificationPopupConfirmedDelegate NotificationPopupConfirmed;
        public event KeyPressedDelegate KeyPressed;

        /// <summary>A root that shows popups is listening.</summary>
        public bool CanShowPopups => ShowPopupRequested != null;

        public void ShowPopup(PopupType popupType, object param = null)
        {
            ShowPopupRequested?.Invoke(popupType, param);
        }

        /// <summary>False when no root answers.</summary>
        public bool IsAnyPopupShown()
        {
            return IsAnyPopupShownRequested?.Invoke() ?? false;
        }

        public void ShowLoadingScreen(LoadingScreenType loadingScreenType)
        {
            ShowLoadingScreenRequested?.Invoke(loadingScreenType);
        }

        /// <summary>The confirmation popup's yes button.</summary>
        public void AcceptConfirmationPopup(string popupName, ConfirmationPopupData data)
        {
            ConfirmationPopupAccepted?.Invoke(popupName, data);
        }

        /// <summary>The notification popup's button.</summary>
        public void ConfirmNotificationPopup(string popupName, NotificationPopupData data)
        {
            NotificationPopupConfirmed?.Invoke(popupName, data);
        }

        public void PressKey(Key key)
        {
            KeyPressed?.Invoke(key);
        }

        /// <summary>The device's keys reach the menus while the level's bridge is active.</summary>
        private InputManager.InputHook _inputHook;

        public override void OnActivate()
        {
            _inputHook = new InputManager.InputHook(OnInputEvent, 50, World);
        }

        public override void OnDeactivate()
        {
            _inputHook?.Dispose();
        }

        /// <summary>A key going down is pressed on the menus; the event still reaches the rest of the game.</summary>
        private bool OnInputEvent(InputEvent inputEvent)
        {
            if (inputEvent is KeyboardEvent keyEvent && keyEvent.eventType == InputManager.InputEventType.Key_Pressed)
                PressKey(keyEvent.key);
            return false;
        }
    }
}
