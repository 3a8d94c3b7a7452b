/*
 * Runs the home screen: it builds the section labels, window buttons and four chests, then fades
 * them in or out as one group depending on whether a chest or character animation is still
 * playing. On each Show it subscribes to bridge and tap events, asks the bridge for start-up
 * config, progress, currencies and chest data, and lets the replies decide the tutorial, event and
 * login state. Every tap, from a button or from the bridge, ends in DoAction, which pushes a menu,
 * opens a popup or starts a battle. While shown, sprite projections are requested every tick and
 * used to place the matching display objects. Hide removes the same handlers and waits 500 ms
 * before the menu is finally hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.MathUtility;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using UserInterface.Core;
using UserInterface.Menus.Character;
using UserInterface.Menus.ChestContents;
using UserInterface.Menus.ChestInfo;
using UserInterface.Menus.DailyLogin;
using UserInterface.Menus.Events;
using UserInterface.Menus.Inventory;
using UserInterface.Menus.Settings;
using UserInterface.Shared.Menus;
using static UserInterface.AudioTypes;
using DBMeta;
using static SharedComponents.UserInterface.SpriteProjectorComponent;
using static SharedComponents.UserInterface.SpriteProjectorComponent.Projection;
using Action = System.Action;
using EventArgs = System.EventArgs;
using Rectangle = Ixtarex.Engine.UI.Flash.Geom.Rectangle;
using Registry = UserInterface.Core.Registry;

namespace UserInterface.Menus.Home
{
    public class HomeMenu : Menu
    {
        // Authored
        public CurrencyBar currencyBar;
        /// <summary>
        /// Faded in with the currency bar on every Show and given league-level elements only; it is
        /// never faded out by HideElements.
        /// </summary>
        public ProgressionBar progressionBar;
        public SectionLabel btnShop;
        public SectionLabel btnMap;
        public SectionLabel btnBattle;
        public SectionLabel btnSpectate;
        public SectionLabel btnDecorate;
        public WindowCountdownButton btnEvents;
        public WindowCountdownButton btnLogin;
        public WindowButton btnForum;
        public WindowButton btnDiscord;

        /// <summary>Whether the forum button shows; the server's game settings say it (GameClientComponent).</summary>
        public static bool ShowForumButton { get; set; }
        /// <summary>
        /// Tapping it opens the settings menu; OnTap maps it to the Ixtarex home object by its
        /// type, since it carries no HomeObject of its own.
        /// </summary>
        public IxtarexButton btnIxtarex;

        // NonAuthored
        SectionLabel _btnCharacter;
        SectionLabel _btnGear;
        Chest _btnChest0;
        Chest _btnChest1;
        Chest _btnChest2;
        Chest _btnChest3;

        /// <summary>
        /// Fetched on each Show; every handler and method below, apart from the constructor,
        /// expects it to be set.
        /// </summary>
        MainBridgeComponent _bridge;
        /// <summary>
        /// Array order sets the fade-in stagger in ShowElements, so reordering changes which label
        /// appears first.
        /// </summary>
        SectionLabel[] _sectionLabels;
        WindowButton[] _windowButtons;
        /// <summary>
        /// Indexed to match the chest data list, so _chests[i] always receives chestsData[i] in
        /// SetChests.
        /// </summary>
        Chest[] _chests;

        // Bridge Data
        bool _chestTutorial;
        bool _weaponEvent;
        bool _dayOneReward;
        bool _finishTutorial;
        
        // State
        bool _chestAnimating;
        bool _characterAnimating;
        Action _nextTutorialAction; // Action to follow after tapping on the tutorial overlay
        /// <summary>
        /// Starts true to match the zero alpha set in the constructor, so the first Busy = false
        /// call is a real change that runs ShowElements.
        /// </summary>
        bool _busy = true;

        public HomeMenu()
        {
            // The character, gear and chest controls are looked up by child name rather than
            // assigned as authored fields; a missing name leaves the field null and the lines
            // below would then throw.
            _btnGear = GetChildByName("btnGear") as SectionLabel;
            _btnCharacter = GetChildByName("btnCharacter") as SectionLabel;
            _btnChest0 = GetChildByName("btnChest0") as Chest;
            _btnChest1 = GetChildByName("btnChest1") as Chest;
            _btnChest2 = GetChildByName("btnChest2") as Chest;
            _btnChest3 = GetChildByName("btnChest3") as Chest;
            btnShop.HomeObject = BridgeTypes.HomeObject.Shop;
            btnMap.HomeObject = BridgeTypes.HomeObject.Map;
            _btnCharacter.HomeObject = BridgeTypes.HomeObject.Character;
            _btnGear.HomeObject = BridgeTypes.HomeObject.Gear;
            btnBattle.HomeObject = BridgeTypes.HomeObject.Battle;
            btnSpectate.HomeObject = BridgeTypes.HomeObject.Spectate;
            btnDecorate.HomeObject = BridgeTypes.HomeObject.Decorate;
            
            // Shop, map and spectate are in this list, so they still get faded, but they stay
            // invisible because of the Visible flags set further down.
            _sectionLabels = new[] { btnShop, btnMap, _btnCharacter, _btnGear, btnBattle, btnSpectate, btnDecorate };

            btnEvents.HomeObject = BridgeTypes.HomeObject.WeaponEvent;
            btnEvents.SetIcon("Events");
            btnLogin.HomeObject = BridgeTypes.HomeObject.DayOneReward;
            btnLogin.SetIcon("Login");
            btnForum.SetIcon("Forum");
            // Reads the static flag once, when the menu is built, so a later change to
            // ShowForumButton does not reach an existing instance.
            btnForum.visible = ShowForumButton;
            btnDiscord.SetIcon("Discord");

            _windowButtons = new[] { btnEvents, btnLogin, btnForum, btnDiscord };


            _btnChest0.HomeObject = BridgeTypes.HomeObject.Chest0;
            _btnChest1.HomeObject = BridgeTypes.HomeObject.Chest1;
            _btnChest2.HomeObject = BridgeTypes.HomeObject.Chest2;
            _btnChest3.HomeObject = BridgeTypes.HomeObject.Chest3;
            // The Index values match each chest's slot in _chests and in the chest data list.
            _btnChest0.Index = 0;
            _btnChest1.Index = 1;
            _btnChest2.Index = 2;
            _btnChest3.Index = 3;
            _chests = new[] { _btnChest0, _btnChest1, _btnChest2, _btnChest3 };

            
            // Everything starts fully transparent; ShowElements fades it in once Busy first
            // becomes false.
            for (uint i = 0; i < _windowButtons.Length; ++i)
            {
                _windowButtons[i].Alpha = 0;
            }

            for (uint i = 0; i < _sectionLabels.Length; ++i)
            {
                _sectionLabels[i].Alpha = 0;
            }
        
            for (uint i = 0; i < _chests.Length; ++i)
            {
                _chests[i].Alpha = 0;
            }

            progressionBar.Alpha = 0;
            currencyBar.Alpha = 0;
            // Events and login are hidden here and again in Show; only OnStartUpConfigProvided can
            // turn them on.
            btnSpectate.Visible = false;
            btnMap.Visible = false;
            btnShop.Visible = false;
            btnEvents.Visible = false;
            btnLogin.Visible = false;
            btnForum.HomeObject = BridgeTypes.HomeObject.Forum;
            btnDiscord.HomeObject = BridgeTypes.HomeObject.Discord;
        }

        /// <summary>
        /// Only the bars and section labels get text here; the window buttons carry icons set in
        /// the constructor.
        /// </summary>
        public override void SetLanguage()
        {
            currencyBar.SetLanguage();
            progressionBar.SetLanguage();
            btnShop.SetText(Strings.Menus.LabelShop);
            btnMap.SetText(Strings.Menus.LabelMap);
            _btnCharacter.SetText(Strings.Menus.LabelCustomise);
            _btnGear.SetText(Strings.Menus.LabelGear);
            btnBattle.SetText(Strings.Menus.LabelBattle);
            btnSpectate.SetText(Strings.Menus.LabelSpectate);
            btnDecorate.SetText(Strings.Menus.LabelDecorate);
        }

        /// <summary>
        /// Every element is pinned to a top corner with zero offset; the size and difference
        /// arguments are not used.
        /// </summary>
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            Align(currencyBar, HorizontalAlignment.Right, VerticalAlignment.Top, 0, 0, true);
            Align(progressionBar, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
            Align(btnForum, HorizontalAlignment.Right, VerticalAlignment.Top, 0, 0, true);
            Align(btnDiscord, HorizontalAlignment.Right, VerticalAlignment.Top, 0, 0, true);
            Align(btnIxtarex, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
        }

        protected internal override void Show(Type previousMenu = null)
        {
            // Reset before the config request, so buttons from an earlier visit do not show until
            // fresh config arrives.
            btnEvents.Visible = false;
            btnLogin.Visible = false;
            _characterAnimating = false;
            _chestAnimating = false;

            // The projection and tick handlers are attached here but only removed in OnHidden, so
            // elements keep following their projections during the hide delay.
            _bridge = this.GetBridge<MainBridgeComponent>();
            _bridge.SpriteProjectionProvided += SyncElement;
            Ticker.Instance.Tick += RequestProjections;
            // The handler is attached before RequestStartUpConfig, so a reply raised during that
            // call is still received.
            _bridge.StartUpConfigProvided += OnStartUpConfigProvided;
            _bridge.RequestStartUpConfig();
            _bridge.TutorialTapped += OnTutorialTap;
            _bridge.KeyPressed += OnKeyPressed;
            _bridge.ConfirmationPopupAccepted += OnConfirmationPopupAccepted;

            _btnChest0.TouchTap += OnTap;
            _btnChest1.TouchTap += OnTap;
            _btnChest2.TouchTap += OnTap;
            _btnChest3.TouchTap += OnTap;
            btnShop.TouchTap += OnTap;
            btnMap.TouchTap += OnTap;
            _btnCharacter.TouchTap += OnTap;
            _btnGear.TouchTap += OnTap;
            btnBattle.TouchTap += OnTap;
            btnSpectate.TouchTap += OnTap;
            btnDecorate.TouchTap += OnTap;
            btnIxtarex.TouchTap += OnTap;
            btnEvents.TouchTap += OnTap;
            btnLogin.TouchTap += OnTap;
            btnDiscord.TouchTap += OnTap;
            btnForum.TouchTap += OnTap;
            
            _bridge.HomeObjectTapped += OnTap;
            _bridge.ChestsProvided += SetChests;
            _bridge.ChestDeliveryConfirmed += OnChestDeliveryConfirmed;
            progressionBar.AddListeners();
            currencyBar.AddListeners();
            for (uint i = 0; i < _chests.Length; ++i)
            {
                Chest chest = _chests[i];
                chest.Enabled = true;
            }
            currencyBar.SetVisibleElements(CurrencyBar.Elements.HardCurrency | CurrencyBar.Elements.SoftCurrency);
            progressionBar.SetVisibleElements(ProgressionBar.Elements.LeagueLevel);
            Tween.To(currencyBar, Registry.TweenTime, new Tween.Args { Alpha = 1 });
            Tween.To(progressionBar, Registry.TweenTime, new Tween.Args { Alpha = 1 });
            Visible = true;
            // The standing animation is always requested; its returned delay is used only when
            // coming back from a chest menu.
            uint returnDelay = _bridge.RequestCharacterAnim(CharacterAnimation.Standing);
            // Returning from the chest info or chest contents menu keeps the menu busy until the
            // character animation ends; any other previous menu leaves this false.
            _characterAnimating = previousMenu == typeof(ChestInfoMenu) || previousMenu == typeof(ChestContentsMenu);
            _bridge.RequestPlayerProgress();
            _bridge.RequestCurrencies();
            _bridge.SetHomeState(BridgeTypes.HomeState.Normal);
            // The reply goes to SetChests, which is where Busy is first recalculated on a normal
            // visit.
            _bridge.RequestChests();
            _bridge.PlayBgm(Bgm.BgmHomeLoop);
            _bridge.PlaySound(SoundEffectStrings[SoundEffects.MainmenuHomeLoop]);
            _bridge.ChangeAudioState(States.AppState, MENU);

            if (_characterAnimating)
            {
                ProgressTimer.Start(returnDelay, CharacterAnimationComplete);
            }
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            // Pending timers of this menu are cancelled first, and only then is the 500 ms hide
            // timer started, so that timer is not cancelled along with them.
            ProgressTimer.KillTimersOf(this);

            // Undoes whichever tutorial layer ShowElements or the tutorial chain set up; the chest
            // tutorial wins when both flags are set, which matches the order in ShowElements.
            if (_chestTutorial)
            {
                _bridge.HideTutorialOverlay();
                _bridge.ReturnElementFromTutorial(_btnChest0);
                _bridge.HideTutorialMessage();
            }
            else if (_finishTutorial)
            {
                _bridge.HideTutorialOverlay();
                _bridge.ReturnElementFromTutorial(_btnGear);
                _bridge.ReturnElementFromTutorial(_btnCharacter);
                _bridge.HideTutorialMessage();
            }

            _bridge.StartUpConfigProvided -= OnStartUpConfigProvided;
            _bridge.TutorialTapped -= OnTutorialTap;
            _bridge.KeyPressed -= OnKeyPressed;
            _bridge.ConfirmationPopupAccepted -= OnConfirmationPopupAccepted;

            _btnChest0.TouchTap -= OnTap;
            _btnChest1.TouchTap -= OnTap;
            _btnChest2.TouchTap -= OnTap;
            _btnChest3.TouchTap -= OnTap;
            btnShop.TouchTap -= OnTap;
            btnMap.TouchTap -= OnTap;
            _btnCharacter.TouchTap -= OnTap;
            _btnGear.TouchTap -= OnTap;
            btnBattle.TouchTap -= OnTap;
            btnSpectate.TouchTap -= OnTap;
            btnDecorate.TouchTap -= OnTap;
            btnIxtarex.TouchTap -= OnTap;
            btnEvents.TouchTap -= OnTap;
            btnLogin.TouchTap -= OnTap;
            btnDiscord.TouchTap -= OnTap;
            btnForum.TouchTap -= OnTap;

            _bridge.HomeObjectTapped -= OnTap;
            _bridge.ChestsProvided -= SetChests;
            _bridge.ChestDeliveryConfirmed -= OnChestDeliveryConfirmed;
            currencyBar.RemoveListeners();
            progressionBar.RemoveListeners();

            for (uint i = 0; i < _chests.Length; ++i)
            {
                Chest chest = _chests[i];
                chest.Enabled = false;
            }
            // Fades the elements out and turns off input. This happens only when the menu was not
            // already busy, because the setter acts only on a change.
            Busy = true;
            TriggerStopped();
            ProgressTimer.Start(500, OnHidden);
        }

        /// <summary>
        /// Timer callback from Show. The menu stays busy if a chest is still animating, so both
        /// animations must finish before the elements appear.
        /// </summary>
        void CharacterAnimationComplete(ProgressTimer timer, object param)
        {
            _characterAnimating = false;
            Busy = _chestAnimating;
        }

        void OnStartUpConfigProvided(StartUpConfig config)
        {
            _chestTutorial = config.chestTutorial;
            _finishTutorial = config.finishTutorial;
            _weaponEvent = config.weaponEvent;
            _dayOneReward = config.dayOneReward;
            // The unlock countdown starts only when one of the two countdown buttons is offered;
            // UpdateUnlockTimer then reschedules itself.
            if (config.weaponEventButton || config.dayOneRewardButton)
            {
                UpdateUnlockTimer();
            }
            btnEvents.Visible = config.weaponEventButton;
            btnLogin.Visible = config.dayOneRewardButton;
        }

        /// <summary>
        /// Clears the chest side of the busy state. For example, with the character still
        /// animating, Busy stays true until CharacterAnimationComplete runs.
        /// </summary>
        void OnChestDeliveryConfirmed(string chestId)
        {
            _chestAnimating = false;
            Busy = _characterAnimating;
        }

        /// <summary>
        /// Write-only gate for the element group: true fades it out and turns off input, false
        /// fades it in and may start a tutorial. Repeating the same value does nothing.
        /// </summary>
        bool Busy
        {
            set
            {
                if (_busy != value)
                {
                    _busy = value;

                    if (_busy)
                    {
                        HideElements();
                    }
                    else
                    {
                        ShowElements();
                    }
                }
            }
        }

        void ShowElements()
        {
            // Each group staggers by 100 ms per item: window buttons start at 0 to 300 ms, labels
            // at 0 to 600 ms, chests at 0 to 300 ms, and all three groups run in parallel.
            for (uint i = 0; i < _windowButtons.Length; ++i)
            {
                Tween.To(_windowButtons[i], Registry.TweenTime, new Tween.Args { Alpha = 1, Delay = (uint)(100 * i) });
            }

            for (uint i = 0; i < _sectionLabels.Length; ++i)
            {
                Tween.To(_sectionLabels[i], Registry.TweenTime, new Tween.Args { Alpha = 1, Delay = (uint)(100 * i) });
            }

            for (uint i = 0; i < _chests.Length; ++i)
            {
                Tween.To(_chests[i], Registry.TweenTime, new Tween.Args { Alpha = 1, Delay = (uint)(100 * i) });
            }

            _bridge.RequestPortalAnim(PortalAnimation.ActiveIdle);

            // The tutorial pointer waits one tween time, so it appears after the first items have
            // faded in. Pending timers are cancelled first so a second show does not start two
            // pointers.
            if (_chestTutorial)
            {
                _bridge.ShowTutorialOverlay();
                ProgressTimer.KillTimersOf(this);
                ProgressTimer.Start(Registry.TweenTime, PointToChestTutorial, param: this);
            }
            else if (_finishTutorial)
            {
                _bridge.ShowTutorialOverlay();
                ProgressTimer.KillTimersOf(this);
                ProgressTimer.Start(Registry.TweenTime, PointToGearTutorial, param: this);
            }

            // Input comes back only after the fade starts; OnKeyPressed and the bridge tap path
            // use MouseEnabled as their not-busy test.
            MouseEnabled = MouseChildren = true;
            TriggerShown();
        }

        void PointToChestTutorial(ProgressTimer timer, object param)
        {
            foreach (Chest chest in _chests)
            {
                // The state values are compared as uint because the data's state and ChestState
                // are compared as raw values here. Every non-empty tutorial-placement chest is
                // sent to the tutorial layer.
                if (chest.Data.type == DBMeta.BattlePlacementType.BattlePlacementTypeTutorial && (uint)chest.Data.state != (uint)ChestState.Empty)
                {
                    _bridge.ShowTutorialOverlay(1);
                    _bridge.SendElementToTutorial(chest, false);
                    _bridge.RequestMoneyBotAnim(MoneyBotAnimation.NormalPoint);

                    // A completed chest gets the open message and any other non-empty state gets
                    // the inspect message. No next tutorial action is set, so tapping the overlay
                    // does nothing in this tutorial.
                    if (chest.Data.state == ChestState.Completed)
                    {
                        _bridge.ShowTutorialMessage(Strings.Tutorial.TextOpenChest.GetLocalizedString(), new Vector2(btnShop.X, btnShop.Y), TutorialDialogAnchor.TopCentred);
                    }
                    else
                    {
                        _bridge.ShowTutorialMessage(Strings.Tutorial.TextInspectChest.GetLocalizedString(), new Vector2(btnShop.X, btnShop.Y), TutorialDialogAnchor.TopCentred);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the finish-tutorial chain one step per overlay tap: gear, then character, then the
        /// finished message, then hiding; it does nothing when no step is pending.
        /// </summary>
        void OnTutorialTap()
        {
            _nextTutorialAction?.Invoke();
        }

        /// <summary>
        /// Timer callback and first step of the finish tutorial. It raises the gear button and
        /// records a checkpoint before the next tap is armed.
        /// </summary>
        void PointToGearTutorial(ProgressTimer timer, object param)
        {
            _bridge.ShowTutorialOverlay(1);
            _bridge.SendElementToTutorial(_btnGear, true);
            _bridge.ShowTutorialMessage(Strings.Tutorial.TextGear.GetLocalizedString(), new Vector2(btnShop.X, btnShop.Y), TutorialDialogAnchor.TopCentred);
            _bridge.SignalCheckpointReached(Checkpoint.TutorialGear);
            _nextTutorialAction = PointToCharacterTutorial;
        }

        /// <summary>
        /// Returns the gear button before raising the character button, so only one element is
        /// lifted at a time.
        /// </summary>
        void PointToCharacterTutorial()
        {
            _bridge.ReturnElementFromTutorial(_btnGear);
            _bridge.SendElementToTutorial(_btnCharacter, true);
            _bridge.ShowTutorialMessage(Strings.Tutorial.TextCharacter.GetLocalizedString(), new Vector2(btnShop.X, btnShop.Y), TutorialDialogAnchor.TopCentred);
            _bridge.SignalCheckpointReached(Checkpoint.TutorialCharacter);
            _nextTutorialAction = FinishTutorial;
        }

        /// <summary>
        /// No checkpoint is signalled here; the end checkpoint is sent by HideTutorial on the
        /// following tap.
        /// </summary>
        void FinishTutorial()
        {
            _bridge.ReturnElementFromTutorial(_btnCharacter);
            _bridge.ShowTutorialMessage(Strings.Tutorial.TextFinished.GetLocalizedString(), new Vector2(btnShop.X, btnShop.Y), TutorialDialogAnchor.TopCentred);
            _nextTutorialAction = HideTutorial;
        }

        /// <summary>
        /// Clearing _finishTutorial here means a later Hide no longer returns tutorial elements and
        /// the back key works normally again.
        /// </summary>
        void HideTutorial()
        {
            _bridge.SignalCheckpointReached(Checkpoint.TutorialEnded);
            _nextTutorialAction = null;
            _finishTutorial = false;
            _bridge.HideTutorialMessage();
            _bridge.HideTutorialOverlay();
        }

        /// <summary>
        /// Input is turned off before the fade, so nothing can be tapped while elements are
        /// vanishing; the bars are left visible.
        /// </summary>
        void HideElements()
        {
            MouseEnabled = MouseChildren = false;

            for (uint i = 0; i < _windowButtons.Length; ++i)
            {
                Tween.To(_windowButtons[i], Registry.TweenTime, new Tween.Args { Alpha = 0 });
            }

            for (uint i = 0; i < _sectionLabels.Length; ++i)
            {
                Tween.To(_sectionLabels[i], Registry.TweenTime, new Tween.Args { Alpha = 0 });
            }
        
            for (uint i = 0; i < _chests.Length; ++i)
            {
                Tween.To(_chests[i], Registry.TweenTime, new Tween.Args { Alpha = 0 });
            }

            _bridge.RequestPortalAnim(PortalAnimation.Hide);
        }

        void OnKeyPressed(Key key)
        {
            // Back is ignored while busy. During either tutorial it only shows the cannot-go-back
            // notice, and otherwise it asks before quitting.
            if (key == Key.Back && MouseEnabled)
            {
                if (_chestTutorial || _finishTutorial)
                {
                    GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
                }
                else
                {
                    var data = new BridgeTypes.ConfirmationPopupData(this, Strings.Menus.QuitAppTitle, Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo);
                    _bridge.ShowPopup(PopupType.Confirmation, data);
                }
            }
        }

        /// <summary>
        /// The bridge event is shared, so the popup owner tells which request was accepted: the
        /// menu itself means quit, and the two buttons mean their external link. Any other owner is
        /// ignored.
        /// </summary>
        void OnConfirmationPopupAccepted(string popupName, BridgeTypes.ConfirmationPopupData data)
        {
            if (data.owner == this)
            {
                GameApplication.Instance.ExitApp();
            }
            else if (data.owner == btnForum)
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.Forum);
            }
            else if (data.owner == btnDiscord)
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.Discord);
            }
        }

        /// <summary>
        /// Direct touch taps route by the sender's type. Ixtarex has no HomeObject lookup here, so
        /// it maps to a fixed value.
        /// </summary>
        void OnTap(object sender, TouchEventArgs touchevent)
        {
            // The touch path does not check MouseEnabled or the tutorial overlay, unlike the
            // bridge path below. IxtarexButton is tested first, so it wins if it also derives from
            // one of the later types.
            switch (sender)
            {
                case IxtarexButton ixtarexButton:
                    DoAction(BridgeTypes.HomeObject.Ixtarex);
                    break;
                case SectionLabel sectionLabel:
                    DoAction(sectionLabel.HomeObject);
                    break;
                case WindowButton windowButton:
                    DoAction(windowButton.HomeObject);
                    break;
                case Chest chest:
                    DoAction(chest.HomeObject);
                    break;
            }
        }

        /// <summary>
        /// Taps reported by the bridge are dropped while busy or while the tutorial overlay is up.
        /// </summary>
        void OnTap(BridgeTypes.HomeObject homeObject)
        {
            if (MouseEnabled && !_bridge.GetTutorialOverlayVisibility())
            {
                DoAction(homeObject);
            }
        }

        void DoAction(BridgeTypes.HomeObject homeObject)
        {
            switch (homeObject)
            {
                // Tapping the shop only plays a money-bot animation; no menu is opened.
                case BridgeTypes.HomeObject.Shop:
                    _bridge.RequestMoneyBotAnim(MoneyBotAnimation.NormalIdle1);
                    break;
                case BridgeTypes.HomeObject.Discord:
                    var discordData = new BridgeTypes.ConfirmationPopupData(btnDiscord, Strings.Menus.QuitAppTitle, Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo);
                    _bridge.ShowPopup(PopupType.Confirmation, discordData);
                    break;
                case BridgeTypes.HomeObject.Forum:
                    var forumData = new BridgeTypes.ConfirmationPopupData(btnForum, Strings.Menus.QuitAppTitle, Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo);
                    _bridge.ShowPopup(PopupType.Confirmation, forumData);
                    break;
                // The login and event menus are pushed with an extra true argument, while
                // settings, inventory and character use the one-argument form.
                case BridgeTypes.HomeObject.DayOneReward:
                    MenuStack.Push(typeof(DailyLoginMenu), true);
                    break;
                case BridgeTypes.HomeObject.WeaponEvent:
                    MenuStack.Push(typeof(EventsMenu), true);
                    break;
                case BridgeTypes.HomeObject.Ixtarex:
                    MenuStack.Push(typeof(SettingsMenu));
                    break;
                case BridgeTypes.HomeObject.Gear:
                    MenuStack.Push(typeof(InventoryMenu));
                    break;
                case BridgeTypes.HomeObject.Character:
                    MenuStack.Push(typeof(CharacterMenu));
                    break;
                case BridgeTypes.HomeObject.Battle:
                    var rng = new FastRandom();
                    // Picks one of three character triggers. For example, key 1 plays Trigger1
                    // with the energy money-bot animation, while keys 0 and 2 use the
                    // progress-fill animation.
                    uint key = rng.NextUInt() % 3;
                    uint playerCharacterAnimationDelay = _bridge.RequestCharacterAnim(key == 0 ? CharacterAnimation.Trigger0 : key == 1 ? CharacterAnimation.Trigger1 : CharacterAnimation.Trigger2);
                    _bridge.RequestPortalAnim(PortalAnimation.ActiveFront);
                    _bridge.RequestMoneyBotAnim(key == 1 ? MoneyBotAnimation.EnergyTrigger : MoneyBotAnimation.ProgressFillTrigger);
                    _bridge.StopBgm(Bgm.BgmHomeLoop);
                    // The game starts only after the character animation delay returned by the
                    // bridge. Busy = true hides the elements and turns off input in the meantime.
                    ProgressTimer.Start(playerCharacterAnimationDelay, StartGame, null, btnBattle);
                    Busy = true;
                    break;
                case BridgeTypes.HomeObject.Chest0:
                case BridgeTypes.HomeObject.Chest1:
                case BridgeTypes.HomeObject.Chest2:
                case BridgeTypes.HomeObject.Chest3:
                    // The chest is found by its home object; if no chest matches, the tap is
                    // ignored.
                    Chest chest = _chests.FirstOrDefault(c => c.HomeObject == homeObject);
                    if (chest != null)
                    {
                        switch (chest.Data.state)
                        {
                            // Locked, idle and flashing chests open the info menu and completed
                            // chests open the contents menu; any other state does nothing.
                            case ChestState.Locked:
                            case ChestState.Idle:
                            case ChestState.Flash:
                                MenuStack.Push(typeof(ChestInfoMenu), chest.Data, "chest");
                                break;
                            case ChestState.Completed:
                                MenuStack.Push(typeof(ChestContentsMenu), chest.Data, "chest");
                                break;
                        }                    
                    }
                    break;
            }
        }

        void StartGame(ProgressTimer timer, object param)
        {
            // Timer callback from the battle tap; the button passed as the timer parameter is not
            // used.
            _bridge.StartGame(PlayMode.Normal);
        }

        void SyncElement(string name, Projection projection)
        {
            DisplayObject element = null;

            // Chests are matched by name first and only then the menu's named children, so a chest
            // wins over a child with the same name.
            foreach (Chest chest in _chests)
            {
                if (chest.Name == name)
                {
                    element = chest;
                    break;
                }
            }

            if (element == null)
            {
                element = GetChildByName(name);
            }

            if (element != null)
            {
                // Height is used for both sides, and the converted height becomes a uniform scale.
                // For example, with no parent transform, screen point (400, 300) and height 0.8
                // give X 400, Y 300 and scale 0.8.
                Rectangle transformedProjection = GlobalToLocal(new Rectangle(projection.screenCoordinates.X, projection.screenCoordinates.Y, projection.height, projection.height));
                element.X = transformedProjection.X;
                element.Y = transformedProjection.Y;
                element.ScaleX = element.ScaleY = transformedProjection.Height;
            }
        }

        /// <summary>
        /// Runs 500 ms after Hide; only here are the projection handlers removed and the hidden
        /// event raised.
        /// </summary>
        void OnHidden(ProgressTimer timer, object param)
        {
            Visible = false;
            Ticker.Instance.Tick -= RequestProjections;
            _bridge.SpriteProjectionProvided -= SyncElement;
            TriggerHidden();
        }

        /// <summary>
        /// Called on every tick while the menu is attached, so projections are requested once per
        /// frame.
        /// </summary>
        void RequestProjections(object sender, EventArgs e)
        {
            _bridge.RequestSpriteProjections();
        }

        /// <summary>
        /// The list must hold at least one entry per chest, since it is indexed by slot for all
        /// four chests.
        /// </summary>
        void SetChests(List<BridgeTypes.ChestData> chestsData)
        {
            bool chestAnimating = false;

            for (int i = 0; i < _chests.Length; ++i)
            {
                _chests[i].SetData(chestsData[i]);
                // Any chest in the animating state keeps the menu busy until a delivery
                // confirmation clears the flag.
                chestAnimating = chestAnimating || _chests[i].Data.state == ChestState.Animating;
            }
            _chestAnimating = chestAnimating;
            Busy = _chestAnimating || _characterAnimating;
        }

        /// <summary>
        /// Works both as a direct call and as a timer callback, which is why both parameters are
        /// optional. Once the bridge reports content unlocked and the config flagged the event or
        /// the reward, it resets both auto-shown flags and pops the menu stack. Otherwise it polls
        /// again every 1000 ms.
        /// </summary>
        void UpdateUnlockTimer(ProgressTimer timer = null, object param = null)
        {
            TimeSpan unlockTime = _bridge.GetUnlockTime();
            btnEvents.SetTime(unlockTime);
            btnLogin.SetTime(unlockTime);

            if (_bridge.IsContentUnlocked() && (_weaponEvent || _dayOneReward))
            {
                EventsMenu.WasAutoShown = false;
                DailyLoginMenu.WasAutoShown = false;
                MenuStack.Pop();
            }
            else
            {
                ProgressTimer.Start(1000, UpdateUnlockTimer, param: this);
            }
        }
    }
}
