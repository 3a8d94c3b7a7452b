/*
 * Hosts the in-game interface: one stack for full-screen menus and HUDs, and a second stack for
 * popups drawn in their own sprite layer. The constructor registers every menu and popup type with
 * its SWF path and records this root's type in LoadingScreen.LastRoot. Once on stage, the root
 * takes the GameBridgeComponent, wires its request events and the language-change event to private
 * handlers, and opens BattleScreen. Leaving the stage undoes every subscription, so the handlers
 * run only while the root is on stage.
 */
using Ixtarex.Casper.Components;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using System;
using UserInterface.Hud.Player;
using UserInterface.Hud.Spectator;
using UserInterface.Loading.Battle;
using UserInterface.Menus.Results;
using UserInterface.Menus.Victory;
using UserInterface.Popups;
using UserInterface.Popups.Confirmation;
using UserInterface.Popups.Notification;
using UserInterface.Popups.SpectatorInfo;

namespace UserInterface
{
    public class GameRoot : Core.Root
    {
        // Menu stack for primary menus and popups.
        protected readonly MenuStack menuStack;
        protected readonly MenuStack popupStack;
        protected GameBridgeComponent bridge;

        private readonly DisplayObjectContainer _popupLayer;

        /// <summary>
        /// Initializes a new instance of the <see cref="GameRoot"/> class.
        /// </summary>
        public GameRoot()
        {
            // LoadingScreen reads this when the connection level loads, and shows ReturnScreen
            // instead of ConnectionScreen if a GameRoot was the last root created.
            LoadingScreen.LastRoot = GetType();

            menuStack = new MenuStack();

            RegisterMenuType(menuStack, typeof(BattleScreen), this, "Menu/Swf/BattleScreen.swf");
            RegisterMenuType(menuStack, typeof(ResultsMenu), this, "Menu/Swf/ResultsMenu.swf");
            RegisterMenuType(menuStack, typeof(PlayerHUD), this, "Menu/Swf/PlayerHUD.swf");
            RegisterMenuType(menuStack, typeof(SpectatorHUD), this, "Menu/Swf/SpectatorHUD.swf");
            RegisterMenuType(menuStack, typeof(VictoryMenu), this, "Menu/Swf/VictoryMenu.swf");

            // Popup views are registered with this layer as their container, so raising one sprite
            // in ShowPopup lifts every popup together.
            _popupLayer = new Sprite();
            AddChild(_popupLayer);
            
            popupStack = new MenuStack();

            // Register ALL popup types here.
            // Popups MUST be registered before we add the stack to the stage.
            RegisterMenuType(popupStack,
                typeof(NotificationPopup),
                _popupLayer,
                "Menu/Swf/NotificationPopup.swf");

            RegisterMenuType(popupStack,
                typeof(ConfirmationPopup),
                _popupLayer,
                "Menu/Swf/ConfirmationPopup.swf");

            RegisterMenuType(popupStack,
                typeof(SpectatorInfoPopup),
                _popupLayer,
                "Menu/Swf/SpectatorInfoPopup.swf");
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            // The bridge is used without a null check, so this root relies on a
            // GameBridgeComponent being available here.
            bridge = this.GetBridge<GameBridgeComponent>();

            bridge.ShowMenuRequested += ShowMenu;
            bridge.ShowPopupRequested += ShowPopup;
            bridge.IsAnyPopupShownRequested += CheckPopupShown;
            bridge.HideTopMenuRequested += HideTopMenu;

            LocalizationManager.LocalizationComponent.LanguageChanged += OnLanguageChanged;

            // The first primary menu is the battle loading screen, given the InGame loading type
            // as its parameter.
            menuStack.Push(typeof(BattleScreen), BridgeTypes.LoadingScreenType.InGame, "primary");
        }

        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);

            // These must match the subscriptions in OnAddedToStage one for one, or a removed root
            // would keep receiving bridge requests.
            bridge.ShowMenuRequested -= ShowMenu;
            bridge.ShowPopupRequested -= ShowPopup;
            bridge.IsAnyPopupShownRequested -= CheckPopupShown;
            bridge.HideTopMenuRequested -= HideTopMenu;

            LocalizationManager.LocalizationComponent.LanguageChanged -= OnLanguageChanged;
        }

        private bool CheckPopupShown()
        {
            // Answers the bridge's IsAnyPopupShownRequested query: true while the popup stack has
            // a top entry, false when it is empty.
            return popupStack?.Top != null;
        }

        private void OnLanguageChanged(Culture? from, Culture to)
        {
            // Only the topmost primary menu is told to refresh its text, and the previous culture
            // is not used.
            menuStack.Top?.SetLanguage();
        }

        private void HideTopMenu()
        {
            // The guard turns a hide request on an empty stack into a no-op instead of a Pop on
            // nothing.
            if (menuStack.Top != null)
            {
                menuStack.Pop();
            }
        }
        private void ShowMenu(BridgeTypes.MenuType menuType, object param = null)
        {
            // Any MenuType without a case here is ignored, and BattleScreen has none; it is opened
            // only when the root joins the stage.
            switch (menuType)
            {
                case BridgeTypes.MenuType.Results:
                    menuStack.Push(typeof(ResultsMenu), param, "primary");
                    break;
                case BridgeTypes.MenuType.PlayerHUD:
                    menuStack.Push(typeof(PlayerHUD), param, "primary");
                    break;
                case BridgeTypes.MenuType.SpectatorHUD:
                    menuStack.Push(typeof(SpectatorHUD), param, "primary");
                    break;
                case BridgeTypes.MenuType.Victory:
                    menuStack.Push(typeof(VictoryMenu), param, "primary");
                    break;
            }
        }

        private void ShowPopup(BridgeTypes.PopupType popupType, object param = null)
        {
            // Moves the popup layer to the last child index of its parent, which draws it above
            // its siblings; with four children it goes to index 3. It is skipped when the layer
            // has no parent.
            _popupLayer.Parent?.SetChildIndex(_popupLayer, _popupLayer.Parent.NumChildren - 1);

            // Unlisted popup types fall through and push nothing.
            switch (popupType)
            {
                case BridgeTypes.PopupType.Notification:
                    popupStack.Push(typeof(NotificationPopup), param);
                    break;
                case BridgeTypes.PopupType.Confirmation:
                    popupStack.Push(typeof(ConfirmationPopup), param);
                    break;
                case BridgeTypes.PopupType.SpectatorInfo:
                    popupStack.Push(typeof(SpectatorInfoPopup), param);
                    break;
            }
        }
    }
}
