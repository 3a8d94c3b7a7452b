/*
 * Shows the details of one chest and lets the player start its unlock countdown, pay hard currency
 * to unlock it at once, or open it when it is unlocked. The chest arrives as the push parameter
 * through Init, and Show relies on it. Show subscribes to bridge events and asks for the startup
 * config, currencies and chest info, then after 2000 ms ShowAnimation slides the elements in and
 * picks the action button from the chest state. Bridge callbacks keep the unlock button's enabled
 * state, the countdown and the tutorial pointers current. Hide undoes every subscription and
 * slides the elements out, and HideComplete unloads the VFX and reports the menu hidden.
 */
using System;
using BridgeTypes;
using DBMeta;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Utils;
using SharedComponents.Utilities.Animation;
using Strings;
using UserInterface.Core;
using UserInterface.Menus.ChestContents;
using UserInterface.Shared.Menus;
using Cubic = SharedComponents.Utilities.Animation.Easing.Cubic;

namespace UserInterface.Menus.ChestInfo
{
    public class ChestInfoMenu : Menu
    {
        /// <summary>
        /// These public fields are used in the constructor without being assigned there, so they
        /// must already be set when its body runs.
        /// </summary>
        public CurrencyBar currencyBar;
        public TimeAnim time;
        public MenuBackground background;
        public ChestTitleAnim chestTitleAnim;
        public PageTitle pageTitle;
        public LootInfo lootInfo;

        /// <summary>
        /// Serves as both the tween duration and the slide distance. The back button starts 300
        /// left of its layout X and tweens 300 back onto it.
        /// </summary>
        private const uint TweenTime = 300;

        private readonly BackButton     _btnBack;
        private readonly UnlockButton   _btnUnlock;
        private readonly ConfirmationButton _btnStart;
        private readonly ConfirmationButton _btnOpen;
        private readonly LootBoxAnim _lootAnim;

        /// <summary>
        /// Fetched in Show; Hide and every callback dereference it afterwards.
        /// </summary>
        private MainBridgeComponent         _bridge;
        /// <summary>
        /// Set by Init. StartUnlockingChest and CountDownComplete also change its state in place so
        /// the screen can react before any new data arrives.
        /// </summary>
        private ChestData                   _chestData;
        /// <summary>
        /// Stays null until ChestInfoProvided runs. SetUnlockButtonCost, OnCurrenciesProvided and
        /// ShowAnimation all read its fields.
        /// </summary>
        private ChestInfoData               _chestInfoData;

        /// <summary>
        /// Comes from the startup config. It turns on the tutorial steps and blocks the back key.
        /// </summary>
        private bool _chestTutorial;

        public ChestInfoMenu()
        {
            // A wrong name or type gives null from `as`, and the lines below use these children
            // without checking.
            _lootAnim     = GetChildByName("lootAnim") as LootBoxAnim;
            _btnBack      = GetChildByName("btnBack") as BackButton;
            _btnStart     = GetChildByName("btnStart") as ConfirmationButton;
            _btnOpen      = GetChildByName("btnOpen") as ConfirmationButton;
            _btnUnlock    = GetChildByName("btnUnlock") as UnlockButton;

            // The animated clips stay stopped and hidden until ShowAnimation restarts each one
            // from frame 0.
            _lootAnim.Stop();
            chestTitleAnim.Stop();
            time.Stop();
            lootInfo.Stop();

            _lootAnim.Visible       = false;
            chestTitleAnim.Visible  = false;
            time.Visible            = false;
            lootInfo.Visible        = false;

            MovieClipUtils.AddStops(_lootAnim);
            MovieClipUtils.AddStops(chestTitleAnim);
            MovieClipUtils.AddStops(time);
            MovieClipUtils.AddStops(lootInfo);

            // Every action button starts hidden; ShowAnimation decides which one appears.
            _btnStart.Visible = false;
            _btnOpen.Visible = false;
            _btnUnlock.Visible = false;
            background.Visible = false;

            OnPush = Init;
        }

        public override void SetLanguage()
        {
            currencyBar.SetLanguage();

            pageTitle.Text          = Strings.Menus.ChestInfoTitle.GetLocalizedString();
            _btnUnlock.UnlockText.Text = Strings.Menus.UnlockButton.GetLocalizedString();
            _btnStart.Label.Text    = Strings.Menus.StartButton.GetLocalizedString();
            _btnOpen.Label.Text     = Strings.Menus.OpenButton.GetLocalizedString();

            lootInfo.SetLanguage();

            // Reformats the cost with the current culture, which reads _chestInfoData.
            SetUnlockButtonCost();
        }

        protected internal override void Show(Type previousMenu = null)
        {
            _bridge = this.GetBridge<MainBridgeComponent>();
            _lootAnim.LoadVFX(_bridge.VFXManager);

            // The handler is attached before the request so a reply raised during the request is
            // not missed. The same order is kept for currencies and chest info below.
            _bridge.StartUpConfigProvided += OnStartUpConfigProvided;
            _bridge.RequestStartUpConfig();

            _bridge.KeyPressed              += OnKeyPressed;
            _btnBack.TouchTap               += PopMenu;
            _btnUnlock.TouchTap             += InstantlyUnlockChest;
            _btnStart.TouchTap              += StartUnlockingChest;
            _btnOpen.TouchTap               += OpenChest;
            _bridge.RequestMoneyBotAnim(MoneyBotAnimation.Shocked);
            _bridge.RequestCharacterAnim(CharacterAnimation.Shocked);
            // Uses _chestData, so Init must already have received the chest.
            _bridge.RequestChestAnim(_chestData.index, ChestAnimation.GoToOpenState);

            _bridge.SetHomeState(HomeState.ChestInfo);

            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.ChestInfoIntro]);

            currencyBar.SetVisibleElements(CurrencyBar.Elements.HardCurrency | CurrencyBar.Elements.SoftCurrency);
            currencyBar.AddListeners();
            // The countdown stays hidden until ShowAnimation knows whether the Open button
            // replaces it.
            time.Visible = false;

            time.CountDownComplete += CountDownComplete;

            _bridge.CurrenciesProvided += OnCurrenciesProvided;
            _bridge.RequestCurrencies();

            _bridge.ChestInfoProvided += ChestInfoProvided;
            _bridge.ChestUnlockConfirmed += ChestUnlockConfirmed;
            RequestChestInfo();

            // ShowAnimation reads _chestInfoData, so it depends on the chest info reply arriving
            // within these 2000 ms.
            ProgressTimer.Start(2000, ShowAnimation);
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            // Hands the tutorial-held elements back before the menu leaves. Open is returned only
            // when it is visible, since only the Open step sends it.
            if (_chestTutorial)
            {
                _bridge.ReturnElementFromTutorial(_lootAnim);
                if (_btnOpen.Visible)
                    _bridge.ReturnElementFromTutorial(_btnOpen);
                // The tutorial ignores an element it does not hold, so Start and Unlock are
                // returned whichever step was active.
                _bridge.ReturnElementFromTutorial(_btnStart);
                _bridge.ReturnElementFromTutorial(_btnUnlock);

                _bridge.HideTutorialMessage();
                _bridge.HideTutorialOverlay();
            }

            // Mirrors each subscription made in Show, so a later Show does not attach its handlers
            // twice.
            _bridge.StartUpConfigProvided -= OnStartUpConfigProvided;
            _bridge.KeyPressed -= OnKeyPressed;
            _btnBack.TouchTap -= PopMenu;
            _btnUnlock.TouchTap -= InstantlyUnlockChest;
            _btnStart.TouchTap -= StartUnlockingChest;
            _btnOpen.TouchTap -= OpenChest;

            // Stops the countdown so CountDownComplete cannot change the chest state after the
            // menu is gone.
            time.Enabled = false;
            time.CountDownComplete -= CountDownComplete;

            currencyBar.RemoveListeners();
            _bridge.CurrenciesProvided -= OnCurrenciesProvided;

            _bridge.RequestMoneyBotAnim(MoneyBotAnimation.Idle);

            _bridge.ChestInfoProvided -= ChestInfoProvided;
            _bridge.ChestUnlockConfirmed -= ChestUnlockConfirmed;

            ProgressTimer.KillTimersOf(this);

            // The slide-outs all share the same duration. The back button and the page title move
            // 300 left, the chest title moves 1000 left, the loot info moves 500 right, and the
            // countdown, Start and Unlock move 300 down.
            Tween.To(_btnBack, TweenTime, new Tween.Args
            {
                X = GetLayout(_btnBack).X - TweenTime,
                Ease = Cubic.EaseIn
            });

            Tween.To(pageTitle, TweenTime, new Tween.Args
            {
                X = GetLayout(pageTitle).X - TweenTime,
                Ease = Cubic.EaseIn
            });

            Tween.To(chestTitleAnim, TweenTime, new Tween.Args
            {
                X = GetLayout(chestTitleAnim).X - 1000f,
                Ease = Cubic.EaseIn
            });

            // Only this tween carries OnComplete, so HideComplete runs once. Because all durations
            // are equal, it runs when the whole slide-out ends.
            Tween.To(lootInfo, TweenTime, new Tween.Args
            {
                X = GetLayout(lootInfo).X + 500f,
                Ease = Cubic.EaseIn,
                OnComplete = HideComplete
            });

            Tween.To(time, TweenTime, new Tween.Args
            {
                Y = GetLayout(time).Y + TweenTime,
                Ease = Cubic.EaseIn
            });

            Tween.To(_btnStart, TweenTime, new Tween.Args
            {
                Y = GetLayout(_btnStart).Y + TweenTime,
                Visible = false,
                Ease = Cubic.EaseIn
            });

            Tween.To(_btnUnlock, TweenTime, new Tween.Args
            {
                Y = GetLayout(_btnUnlock).Y + TweenTime,
                Visible = false,
                Ease = Cubic.EaseIn
            });

            Tween.To(_lootAnim, TweenTime, new Tween.Args
            {
                Y = GetLayout(_lootAnim).Y + 1000f,
                Ease = Cubic.EaseIn
            });
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // The background is resized before it is aligned, so the centring uses its new size.
            background.Resize(width, height);
            
            Align(background, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(_lootAnim, HorizontalAlignment.Left, VerticalAlignment.Center);
            Align(_btnBack, HorizontalAlignment.Left, VerticalAlignment.Top);
            Align(pageTitle, HorizontalAlignment.Left, VerticalAlignment.Top);
            Align(_btnStart, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            Align(_btnOpen, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            Align(_btnUnlock, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            Align(lootInfo, HorizontalAlignment.Right, VerticalAlignment.Center);
            Align(chestTitleAnim, HorizontalAlignment.Right, VerticalAlignment.Top);
            Align(time, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            Align(currencyBar, HorizontalAlignment.Right, VerticalAlignment.Top);
        }

        private void OnStartUpConfigProvided(StartUpConfig config)
        {
            _chestTutorial = config.chestTutorial;
        }

        /// <summary>
        /// A null parameter keeps the chest from the previous push.
        /// </summary>
        private void Init(object param = null)
        {
            if (param != null)
                _chestData = (ChestData)param;
        }

        /// <summary>
        /// Runs when the page title's slide-in ends. The three buttons' visibility rules in
        /// ShowAnimation exclude one another, so at most one tutorial step is chosen.
        /// </summary>
        private void ShowComplete(Tween tween, object param)
        {
            if (_chestTutorial)
            {
                if (_btnStart.Visible)
                    PointToStartTutorial();
                else if (_btnUnlock.Visible)
                    PointToUnlockTutorial();
                else if (_btnOpen.Visible)
                    PointToOpenTutorial();
            }

            TriggerShown();
        }

        /// <summary>
        /// The timer parameters let CountDownComplete schedule this method through ProgressTimer.
        /// The message is placed at the loot animation's position.
        /// </summary>
        private void PointToOpenTutorial(ProgressTimer timer = null, object param = null)
        {
            _bridge.ShowTutorialOverlay();
            _bridge.SendElementToTutorial(_btnOpen);
            _bridge.SendElementToTutorial(_lootAnim, true);
            _bridge.ShowTutorialMessage(Strings.Tutorial.TextOpenChest.GetLocalizedString(), new Vector2(_lootAnim.X, _lootAnim.Y), TutorialDialogAnchor.AnchorToLeft);
        }

        /// <summary>
        /// Has the ProgressTimer signature so StartUnlockingChest can schedule it after the overlay
        /// has hidden.
        /// </summary>
        private void PointToUnlockTutorial(ProgressTimer timer = null, object param = null)
        {
            _bridge.ShowTutorialOverlay();
            _bridge.SendElementToTutorial(_lootAnim, true);
            _bridge.SendElementToTutorial(_btnUnlock);
            _bridge.ShowTutorialMessage(Strings.Tutorial.TextUnlockingChest.GetLocalizedString(), new Vector2(_lootAnim.X, _lootAnim.Y), TutorialDialogAnchor.AnchorToLeft);
        }

        private void PointToStartTutorial()
        {
            _bridge.ShowTutorialOverlay();
            _bridge.SendElementToTutorial(_lootAnim, true);
            _bridge.SendElementToTutorial(_btnStart);
            _bridge.ShowTutorialMessage(Strings.Tutorial.TextStartUnlockingChest.GetLocalizedString(), new Vector2(_lootAnim.X, _lootAnim.Y), TutorialDialogAnchor.AnchorToLeft);
        }

        /// <summary>
        /// Releases the VFX that Show loaded into the bridge's VFX manager.
        /// </summary>
        private void HideComplete(Tween tween, object param)
        {
            _lootAnim.UnloadVFX(_bridge.VFXManager);

            TriggerHidden();
        }

        private void RequestChestInfo()
        {
            _bridge.RequestChestInfo(_chestData.id);
        }

        /// <summary>
        /// The enable check uses the currency bar's stored amount because the currencies reply may
        /// come first. For example, 50 hard currency and a cost of 80 disables Unlock.
        /// </summary>
        private void ChestInfoProvided(ChestInfoData chestInfoData)
        {
            _chestInfoData = chestInfoData;
            time.SetTime(_chestInfoData.timeToUnlock, _chestData);
            time.Enabled = true;

            _btnUnlock.Enabled = currencyBar.HardCurrencyAmount >= _chestInfoData.costToUnlock;

            SetUnlockButtonCost();
        }

        private void SetUnlockButtonCost()
        {
            // Runs from both SetLanguage and ChestInfoProvided, so a language change also updates
            // the number formatting.
            _btnUnlock.Amount.Text = Strings.GlobalStrings.FormatNumber(_chestInfoData.costToUnlock);
        }

        /// <summary>
        /// Every currency update checks the cost again. Spending down to 79 against a cost of 80
        /// disables the button.
        /// </summary>
        private void OnCurrenciesProvided(int hardcurrency, int softcurrency, int combatcurrency, int sponsorcurrency)
        {
            _btnUnlock.Enabled = hardcurrency >= _chestInfoData.costToUnlock;
        }

        /// <summary>
        /// Each element is moved off its layout position by Realign and then tweened back onto it.
        /// The buttons rise from 300 below after a 1000 ms delay.
        /// </summary>
        private void ShowAnimation(ProgressTimer timer, object param)
        {
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.ChestInfoOutro]);

            Visible = true;
            background.Visible = true;

            Realign(_btnBack, -TweenTime);
            Tween.To(_btnBack, TweenTime, new Tween.Args
            {
                X = GetLayout(_btnBack).X,
                Ease = Cubic.EaseOut
            });

            Realign(pageTitle, -TweenTime);
            Tween.To(pageTitle, TweenTime, new Tween.Args
            {
                X = GetLayout(pageTitle).X,
                Ease = Cubic.EaseOut,
                OnComplete = ShowComplete
            });

            chestTitleAnim.SetText(new LocId(_chestInfoData.title), _chestData.type);
            SetChestTextColor(_chestData.type);
            chestTitleAnim.Visible = true;
            chestTitleAnim.GotoAndPlay(0);

            _lootAnim.Visible = true;
            _lootAnim.GotoAndPlay(0);

            lootInfo.SetData(_chestInfoData);
            lootInfo.Visible = true;
            lootInfo.GotoAndPlay(0);

            Realign(_btnStart, 0, TweenTime);
            // Start needs a ready state and no waiting time. For example, readyToUnlock with
            // timeToStart 5 hides Start, shows Unlock, and swaps them 5000 ms later through
            // ShowStartButton.
            _btnStart.Visible = (_chestData.state == ChestState.readyButLocked || _chestData.state == ChestState.readyToUnlock) && _chestInfoData.timeToStart == 0;
            Tween.To(_btnStart, TweenTime, new Tween.Args
            {
                Delay = 1000,
                Y = GetLayout(_btnStart).Y,
                Ease = Cubic.EaseOut
            });

            Realign(_btnUnlock, 0, TweenTime);
            // Unlock appears whenever Start is hidden and the chest is not yet unlocked.
            _btnUnlock.Visible = !_btnStart.Visible && _chestData.state != ChestState.unlocked;
            Tween.To(_btnUnlock, TweenTime, new Tween.Args
            {
                Delay = 1000,
                Y = GetLayout(_btnUnlock).Y,
                Ease = Cubic.EaseOut
            });

            Realign(_btnOpen, 0, TweenTime);
            _btnOpen.Visible = _chestData.state == ChestState.unlocked;
            Tween.To(_btnOpen, TweenTime, new Tween.Args
            {
                Delay = 1000,
                Y = GetLayout(_btnOpen).Y,
                Ease = Cubic.EaseOut
            });

            // The countdown is shown unless the chest is already unlocked.
            time.Visible = !_btnOpen.Visible;
            time.GotoAndPlay(0);

            // timeToStart is multiplied by 1000 here, so it is treated as seconds and the timer as
            // milliseconds.
            if (_chestInfoData.timeToStart > 0 && (_chestData.state == ChestState.readyButLocked || _chestData.state == ChestState.readyToUnlock))
                ProgressTimer.Start(_chestInfoData.timeToStart * 1000, ShowStartButton);
        }

        /// <summary>
        /// Makes the same swap that ShowAnimation would make if timeToStart were 0.
        /// </summary>
        private void ShowStartButton(ProgressTimer timer, object param)
        {
            _btnStart.Visible = true;
            _btnUnlock.Visible = false;
        }

        /// <summary>
        /// Placement types without their own colour get a tint with strength 0, which clears any
        /// earlier tint, so the 0xFF0000 value has no visible effect.
        /// </summary>
        private void SetChestTextColor(BattlePlacementType type)
        {
            switch (type)
            {
                case BattlePlacementType.TopHalf:
                    ColorFilters.SetTint(chestTitleAnim, Registry.TopHalfColor, 1);
                    break;
                case BattlePlacementType.TopTen:
                    ColorFilters.SetTint(chestTitleAnim, Registry.TopTenColor, 1);
                    break;
                case BattlePlacementType.Winner:
                    ColorFilters.SetTint(chestTitleAnim, Registry.WinnerColor, 1);
                    break;
                default:
                    ColorFilters.SetTint(chestTitleAnim, 0xFF0000, 0);
                    break;
            }
        }

        /// <summary>
        /// Back is handled only while the menu accepts input. During the tutorial it shows the
        /// cannot-go-back notice instead of leaving.
        /// </summary>
        private void OnKeyPressed(Key key)            
        {
            if(key == Key.Back && MouseEnabled)
            {
                if (_chestTutorial)
                    GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
                else
                    PopMenu();
            }
        }

        /// <summary>
        /// The default parameters let this method serve both as the back button's TouchTap handler
        /// and as a plain call from OnKeyPressed.
        /// </summary>
        private void PopMenu(object sender = null, TouchEventArgs touchEvent = null)
        {
            PlayOutroSound();
            MenuStack.Pop();
        }

        /// <summary>
        /// The chest is marked unlocked even when the menu is hidden, so the shared ChestData
        /// reflects it. The buttons are swapped only on a visible menu.
        /// </summary>
        private void CountDownComplete()
        {
            _chestData.state = ChestState.unlocked;

            if (Visible)
            {
                _btnOpen.Visible = true;
                _btnUnlock.Visible = false;
                _btnStart.Visible = false;
                time.Visible = false;

                if(_chestTutorial)
                {
                    _bridge.ReturnElementFromTutorial(_btnUnlock);
                    // The value returned by HideTutorialOverlay is the delay before the Open step
                    // is pointed out, so the two tutorial steps do not overlap.
                    uint timer= _bridge.HideTutorialOverlay();
                    _bridge.HideTutorialMessage();

                    ProgressTimer.Start(timer, PointToOpenTutorial);
                }
            }
        }

        private void OpenChest(object sender, TouchEventArgs touchEvent)
        {
            // Passes the same ChestData object, including the state this menu has changed.
            MenuStack.Push(typeof(ChestContentsMenu), _chestData, "chest");
        }

        /// <summary>
        /// Unlocking is started first and then completed at once. The move to the contents menu
        /// waits for ChestUnlockConfirmed.
        /// </summary>
        private void InstantlyUnlockChest(object sender, TouchEventArgs touchEvent)
        {
            _bridge.StartUnlockingChest(_chestData.id);
            _bridge.InstantlyUnlockChest(_chestData.id);
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.ChestInfoOpen]);
        }

        /// <summary>
        /// Plays the chest's open animation in the scene and then pushes the contents menu with
        /// this chest.
        /// </summary>
        private void ChestUnlockConfirmed()
        {
            _bridge.RequestChestAnim(_chestData.index, ChestAnimation.Open);
            MenuStack.Push(typeof(ChestContentsMenu), _chestData, "chest");
        }

        /// <summary>
        /// Sets the local state to locked, resets the countdown to the full unlock time, and swaps
        /// Start for Unlock. In the tutorial, the Unlock step is pointed out once the overlay has
        /// hidden.
        /// </summary>
        private void StartUnlockingChest(object sender, TouchEventArgs touchEvent)
        {
            PlaySelectStartSound();

            _bridge.StartUnlockingChest(_chestData.id);
            _chestData.state = ChestState.locked;
            time.SetTime(_chestInfoData.timeToUnlock, _chestData);
            _btnUnlock.Visible = true;
            _btnStart.Visible = false;

            if(_chestTutorial)
            {
                _bridge.ReturnElementFromTutorial(_btnStart);
                uint timer = _bridge.HideTutorialOverlay();
                _bridge.HideTutorialMessage();

                ProgressTimer.Start(timer, PointToUnlockTutorial);
            }
        }

        private void PlayOutroSound()
        {
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.Back]);
        }

        private void PlaySelectStartSound()
        {
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.ChestInfoStart]);
        }
    }
}
