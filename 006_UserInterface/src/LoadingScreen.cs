/*
 * Shows the loading or transition screen that fits the level being loaded and, for the connection
 * level, the object name and the root that came before it. Popup types are registered up front. A
 * screen type is registered only on stage entry, just before it is pushed, so each instance
 * registers only the one screen it shows. Popup requests come from the SharedBridgeComponent when
 * one is found, and are dropped from handling again when the root leaves the stage.
 */
using Ixtarex.Casper.Components;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using System;
using UserInterface.Loading.Battle;
using UserInterface.Loading.Connection;
using UserInterface.Loading.Return;
using UserInterface.Popups;
using UserInterface.Popups.Confirmation;
using UserInterface.Popups.Notification;

namespace UserInterface
{
    public class LoadingScreen : Core.Root
    {
        /// <summary>
        /// Written by GameRoot's constructor and read during OnAddedToStage, so it carries which
        /// root came before across separate root instances; it stays null until a GameRoot has been
        /// created.
        /// </summary>
        public static Type LastRoot { get; set; } = null;

        // Menu stack for primary menus and popups.
        protected readonly MenuStack menuStack;
        protected readonly MenuStack popupStack;
        protected SharedBridgeComponent bridge;

        /// <summary>
        /// These are matched against Stage.World.CurrentLevelPath by exact string equality in the
        /// switch below.
        /// </summary>
        private const string ConnectionLevel = "Levels/Connection/Connection.level";
        private const string HomeLevel = "Levels/MainMenu/MainMenu.level";
        private const string WorldLevel = "Levels/World/World.level";

        private readonly DisplayObjectContainer _popupLayer;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadingScreen"/> class.
        /// </summary>
        public LoadingScreen()
        {
            // This stack stays empty until OnAddedToStage, because which screen to register
            // depends on the level being loaded.
            menuStack = new MenuStack();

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
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            bridge = this.GetBridge<SharedBridgeComponent>();

            // With no bridge, no popup can be requested, but the level-based screen below is still
            // chosen and shown.
            if (bridge != null)
            {
                bridge.ShowPopupRequested += ShowPopup;
            }

            // Worked cases: the connection level after a GameRoot, with an object not named
            // "Loading Menu", gives ReturnScreen with Home; the home level gives BattleScreen with
            // Battle.
            switch (Stage.World.CurrentLevelPath)
            {
                case ConnectionLevel:

                    // The object name is checked before LastRoot, so "Loading Menu" always shows
                    // ConnectionScreen with Trailer, whatever root came before.
                    if (Stage.Component.GameObject.Name == "Loading Menu")
                    {
                        RegisterMenuType(menuStack, typeof(ConnectionScreen), this, "Menu/Swf/ConnectionScreen.swf");
                        menuStack.Push(typeof(ConnectionScreen), BridgeTypes.LoadingScreenType.Trailer);
                    }
                    else if (LastRoot == typeof(GameRoot))
                    {
                        RegisterMenuType(menuStack, typeof(ReturnScreen), this, "Menu/Swf/ReturnScreen.swf");
                        menuStack.Push(typeof(ReturnScreen), BridgeTypes.LoadingScreenType.Home);
                    }
                    else
                    {
                        // Reached when LastRoot is null or some type other than GameRoot.
                        RegisterMenuType(menuStack, typeof(ConnectionScreen), this, "Menu/Swf/ConnectionScreen.swf");
                        menuStack.Push(typeof(ConnectionScreen), BridgeTypes.LoadingScreenType.Home);
                    }
                    break;

                case HomeLevel:
                    RegisterMenuType(menuStack, typeof(BattleScreen), this, "Menu/Swf/BattleScreen.swf");
                    menuStack.Push(typeof(BattleScreen), BridgeTypes.LoadingScreenType.Battle);
                    break;

                case WorldLevel:
                    RegisterMenuType(menuStack, typeof(ReturnScreen), this, "Menu/Swf/ReturnScreen.swf");
                    menuStack.Push(typeof(ReturnScreen), BridgeTypes.LoadingScreenType.Return);
                    break;
                // Any other level path leaves the menu stack empty, with only the popup layer
                // present.
                default:
                    break;
            }
        }

        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);

            // Mirrors the conditional subscription in OnAddedToStage, so a missing bridge is never
            // touched.
            if (bridge != null)
            {
                bridge.ShowPopupRequested -= ShowPopup;
            }
        }
        
        private void ShowPopup(BridgeTypes.PopupType popupType, object param = null)
        {
            // Same raising step as in GameRoot, so popups draw over the loading screen that was
            // pushed earlier.
            _popupLayer.Parent?.SetChildIndex(_popupLayer, _popupLayer.Parent.NumChildren - 1);

            // Only the two popup types registered here have cases; any other type, SpectatorInfo
            // included, pushes nothing.
            switch (popupType)
            {
                case BridgeTypes.PopupType.Notification:
                    popupStack.Push(typeof(NotificationPopup), param);
                    break;
                case BridgeTypes.PopupType.Confirmation:
                    popupStack.Push(typeof(ConfirmationPopup), param);
                    break;
            }
        }
    }
}
