/*
 * Builds the game's UI root with three menu stacks: full-screen menus drawn on this clip, popups
 * on their own sprite layer, and the tutorial. When the root joins the stage, it subscribes to
 * bridge events and requests the startup config. It shows the connection screen until the first
 * config reply arrives. That reply pushes the tutorial and pops the connection screen. From then
 * on, whenever the menu stack empties, the config flags choose the next screen, or HomeMenu when
 * none applies. The popup layer and the tutorial are raised above every newly added child.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using System;
using UserInterface.Core;
using UserInterface.Loading.Battle;
using UserInterface.Loading.Connection;
using UserInterface.Menus.ChestContents;
using UserInterface.Menus.ChestInfo;
using UserInterface.Menus.Character;
using UserInterface.Menus.DailyLogin;
using UserInterface.Menus.Disclaimer;
using UserInterface.Menus.Events;
using UserInterface.Menus.Gift;
using UserInterface.Menus.Home;
using UserInterface.Menus.Inventory;
using UserInterface.Menus.Settings;
using UserInterface.Popups.Confirmation;
using UserInterface.Popups.Notification;
using UserInterface.Tutorial;


namespace UserInterface
{
	public class MainRoot : Root, IFastAccess
	{
		[Fast] protected readonly MenuStack menuStack;
		[Fast] protected readonly MenuStack popupStack;
		[Fast] protected readonly MenuStack tutorialStack;

		[Fast] protected MainBridgeComponent bridge;
		[Fast] private readonly DisplayObjectContainer _popupLayer;
		[Fast] private StartUpConfig _config;
		[Fast] private bool _initialized = false;

		public MainRoot()
		{
			LoadingScreen.LastRoot = GetType();

			menuStack = new MenuStack();
			RegisterMenuType(menuStack, typeof(ConnectionScreen), this, "Menu/Swf/ConnectionScreen.swf");
			RegisterMenuType(menuStack, typeof(BattleScreen), this, "Menu/Swf/BattleScreen.swf");
			RegisterMenuType(menuStack, typeof(HomeMenu), this, "Menu/Swf/HomeMenu.swf");
			RegisterMenuType(menuStack, typeof(CharacterMenu), this, "Menu/Swf/CharacterMenu.swf");
			RegisterMenuType(menuStack, typeof(InventoryMenu), this, "Menu/Swf/InventoryMenu.swf");
			RegisterMenuType(menuStack, typeof(ChestContentsMenu), this, "Menu/Swf/ChestContentsMenu.swf");
			RegisterMenuType(menuStack, typeof(ChestInfoMenu), this, "Menu/Swf/ChestInfoMenu.swf");
			RegisterMenuType(menuStack, typeof(SettingsMenu), this, "Menu/Swf/SettingsMenu.swf");
			RegisterMenuType(menuStack, typeof(DailyLoginMenu), this, "Menu/Swf/DailyLoginMenu.swf");
			RegisterMenuType(menuStack, typeof(DisclaimerMenu), this, "Menu/Swf/DisclaimerMenu.swf");
			RegisterMenuType(menuStack, typeof(GiftMenu), this, "Menu/Swf/GiftMenu.swf");
			RegisterMenuType(menuStack, typeof(EventsMenu), this, "Menu/Swf/EventsMenu.swf");
			RegisterMenuType(menuStack, typeof(Menus.About.AboutMenu), this, "Menu/Swf/AboutMenu.swf");

			// The popup layer is added as a child before any menu, so it needs raising again
			// whenever a menu is added later.
			_popupLayer = new Sprite();
			AddChild(_popupLayer);

			popupStack = new MenuStack();
			RegisterMenuType(popupStack, typeof(NotificationPopup), _popupLayer, "Menu/Swf/NotificationPopup.swf");
			RegisterMenuType(popupStack, typeof(ConfirmationPopup), _popupLayer, "Menu/Swf/ConfirmationPopup.swf");

			tutorialStack = new MenuStack();
			RegisterMenuType(tutorialStack, typeof(Tutorial.Tutorial), this, "Menu/Swf/Tutorial.swf");
		}

		protected override void OnAddedToStage(object sender, EventArgs e)
		{
			base.OnAddedToStage(sender, e);

			// The shared events are reached through a cast to SharedBridgeComponent. Subscribing
			// happens before the request so the reply is caught.
			bridge = this.GetBridge<MainBridgeComponent>();
			((SharedBridgeComponent)bridge).ShowPopupRequested += ShowPopup;
			((SharedBridgeComponent)bridge).IsAnyPopupShownRequested += CheckPopupShown;
			((SharedBridgeComponent)bridge).ShowLoadingScreenRequested += ShowLoadingScreen;
			bridge.StartUpConfigProvided += StartUpConfigProvided;
			bridge.RequestStartUpConfig();

			ChildAdded += OnChildAdded;
			SharedComponents.Localization.LocalizationManager.LocalizationComponent.LanguageChanged += OnLanguageChanged;
			menuStack.StackChanged += OnStackChange;

			// Only StartUpConfigProvided sets _initialized, so re-entering the stage after the
			// first reply does not push the connection screen again.
			if (!_initialized)
			{
				menuStack.Push(typeof(ConnectionScreen), LoadingScreenType.Default);
			}
		}

		protected override void OnRemovedFromStage(object sender, EventArgs e)
		{
			base.OnRemovedFromStage(sender, e);

			((SharedBridgeComponent)bridge).ShowPopupRequested -= ShowPopup;
			((SharedBridgeComponent)bridge).IsAnyPopupShownRequested -= CheckPopupShown;
			((SharedBridgeComponent)bridge).ShowLoadingScreenRequested -= ShowLoadingScreen;
			bridge.StartUpConfigProvided -= StartUpConfigProvided;

			ChildAdded -= OnChildAdded;
			SharedComponents.Localization.LocalizationManager.LocalizationComponent.LanguageChanged -= OnLanguageChanged;
			menuStack.StackChanged -= OnStackChange;
		}

		private bool CheckPopupShown()
		{
			return popupStack?.Top != null;
		}

		private void OnChildAdded(DisplayObjectContainer sender, DisplayListEventArgs eventargs)
		{
			// The tutorial is raised first and the popup layer second, so popups stay above the
			// tutorial.
			tutorialStack.Top?.BringToFront(); 
			_popupLayer.BringToFront();
		}

		/// <summary>
		/// Every reply replaces _config, including flags that ShowNextNotification has already
		/// cleared, and it refreshes BattleScreen.FirstBattle.
		/// </summary>
		private void StartUpConfigProvided(StartUpConfig config)
		{
			_config = config;
			BattleScreen.FirstBattle = _config.firstBattle;

			if (!_initialized)
			{
				_initialized = true;
				tutorialStack.Push(typeof(Tutorial.Tutorial));
				// The pop happens only if the connection screen is still on top. If that leaves
				// the stack empty, OnStackChange picks the first screen.
				if (menuStack.Top is ConnectionScreen)
				{
					menuStack.Pop();
				}
			}
		}

		private void OnStackChange(object sender, MenuStack.StackEventArgs e)
		{
			// It reacts only when the stack empties. It asks for a fresh config and shows the next
			// pending step, falling back to HomeMenu.
			if (e.NewTopMenu == null)
			{
				bridge.RequestStartUpConfig();
				bool showedNotification = ShowNextNotification();
				if (!showedNotification)
				{
					menuStack.Push(typeof(HomeMenu));
				}
			}
		}

		private bool ShowNextNotification()
		{
			// Before the first config reply there is no tutorial, so the result is false and
			// HomeMenu is shown.
			if (tutorialStack.Top == null) return false;
			// The flags are checked in a fixed order: disclaimer, createCharacter, firstBattle,
			// firstReward, chestTutorial, secondReward, weaponReward, dayOneReward, weaponEvent,
			// finishTutorial. Each flag handled is cleared so the next empty stack moves on to the
			// following one.
			if (_config.disclaimer)
			{
				_config.disclaimer = false;
				menuStack.Push(typeof(DisclaimerMenu));
				return true;
			}
			if (_config.createCharacter)
			{
				_config.createCharacter = false;
				menuStack.Push(typeof(CharacterMenu));
				return true;
			}
			else if (_config.firstBattle)
			{
				_config.firstBattle = false;

				// No menu is pushed here. The intro animations run, and StartGame fires after the
				// character animation's returned length. Returning true keeps HomeMenu from being
				// pushed.
				uint animationLength = bridge.RequestCharacterAnim(CharacterAnimation.IntroRun);
				bridge.RequestPortalAnim(PortalAnimation.Active);
				bridge.SetHomeState(HomeState.InBattle);
				bridge.RequestMoneyBotAnim(MoneyBotAnimation.InRun);
				bridge.StopBgm(AudioTypes.Bgm.Menu);
				ProgressTimer.Start(animationLength, StartGame);
				return true;
			}
			else if (_config.firstReward)
			{
				_config.firstReward = false;
				menuStack.Push(typeof(GiftMenu));
				return true;
			}
			else if (_config.chestTutorial)
			{
				_config.chestTutorial = false;
				menuStack.Push(typeof(HomeMenu), null, "chest");
				return true;
			}
			else if (_config.secondReward)
			{
				_config.secondReward = false;
				menuStack.Push(typeof(GiftMenu));
				return true;
			}
			else if (_config.weaponReward)
			{
				_config.weaponReward = false;
				menuStack.Push(typeof(GiftMenu));
				return true;
			}
			else if (_config.dayOneReward && !DailyLoginMenu.WasAutoShown)
			{
				_config.dayOneReward = false;
				menuStack.Push(typeof(DailyLoginMenu));
				return true;
			}
			else if (_config.weaponEvent && !EventsMenu.WasAutoShown)
			{
				_config.weaponEvent = false;
				menuStack.Push(typeof(EventsMenu));
				return true;
			}
			else if (_config.finishTutorial)
			{
				_config.finishTutorial = false;
				menuStack.Push(typeof(HomeMenu));
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The timer and its parameter are ignored.
		/// </summary>
		private void StartGame(ProgressTimer timer, object param)
		{
			bridge.StartGame(PlayMode.PvE_Play);
		}

		private void OnLanguageChanged(Ixtarex.Engine.Culture? from, Ixtarex.Engine.Culture to)
		{
			// Only the top menu and top popup are relocalised. The tutorial stack is not.
			menuStack.Top?.SetLanguage();
			popupStack.Top?.SetLanguage();
		}

		private void ShowLoadingScreen(LoadingScreenType loadingScreenType)
		{
			// Battle, Challenge and NewArea push BattleScreen with the type as its parameter.
			// Default and any other value do nothing.
			switch (loadingScreenType)
			{
				case LoadingScreenType.Battle:
				case LoadingScreenType.Challenge:
				case LoadingScreenType.NewArea:
					menuStack.Push(typeof(BattleScreen), loadingScreenType);
					break;
				case LoadingScreenType.Default:
				default:
					break;
			}
		}

		private void ShowPopup(PopupType popupType, object param)
		{
			// The layers are raised even for an unknown popup type, which then pushes nothing.
			tutorialStack.Top?.BringToFront(); 
			_popupLayer.BringToFront();

			switch (popupType)
			{
				case PopupType.Notification:
					popupStack.Push(typeof(NotificationPopup), param);
					break;
				case PopupType.Confirmation:
					popupStack.Push(typeof(ConfirmationPopup), param);
					break;
				default:
					break;
			}
		}
	}
}
