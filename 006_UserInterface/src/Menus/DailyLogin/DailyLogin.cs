/*
 * Runs the daily login reward screen, choosing between a ready-to-collect panel and a countdown
 * panel from the unlock state reported by MainBridgeComponent. Init stores the push parameter in
 * _fromHomeScreen, and that flag picks how Show animates in, what Esc does, and which checkpoints
 * a button tap signals. While content is locked, UpdateUnlockTimer reschedules itself each tick to
 * refresh the countdown until the bridge reports no time left. Hide stops timers, detaches every
 * handler Show attached, and fades out before calling the base Hide.
 */
using System;
using Exception = System.Exception;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Resources;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Key = Ixtarex.Engine.InputManager.Key;
using Tween = Ixtarex.Casper.Animation.Tween;
using UserInterface.Shared.Menus;
using Easing = SharedComponents.Utilities.Animation.Easing;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Text;
using SharedComponents.UserInterface.Utils;
using SharedComponents.Localization;
using Ixtarex.Casper;
using System.ComponentModel;

namespace UserInterface.Menus.DailyLogin
{
    public class DailyLoginMenu : Menu
    {
        public MovieClip background;
        public BackButton btnBack;
        public ConfirmationButton btnStart;
        public MovieClip sidePattern;
        public MovieClip bottomBarScreen02;
        public BottomBar bottomBarScreen01;
        public CountdownAnim countingDown;
        public ReadyAnim ready;

        /// <summary>
        /// These durations use the same units as ProgressTimer.Start, where UpdateUnlockTimer
        /// passes 1000 for its per-tick refresh.
        /// </summary>
        private const uint TweenTime = 300;
        private const uint CameraTweenTime = 500;
        /// <summary>
        /// This is the horizontal offset the back button is moved left by before it slides in, and
        /// the distance it slides back out on hide.
        /// </summary>
        private const float AnimDistance = 200;

        private MainBridgeComponent _bridge;
        /// <summary>
        /// Set only by Init from the push parameter; a null parameter leaves it false.
        /// </summary>
        private bool _fromHomeScreen;
        /// <summary>
        /// Read in Show and again when the countdown reaches zero; it selects the panel texts and
        /// whether a tap signals DailyRewardCollected.
        /// </summary>
        private bool _unlocked;
        /// <summary>
        /// The last remaining time fetched from the bridge; zero or negative selects the restart
        /// texts instead of the countdown texts.
        /// </summary>
        private TimeSpan _unlockTime;

        /// <summary>
        /// Static, so the value outlives this menu instance; it is set to true only by a tap when
        /// the menu was not opened from the home screen.
        /// </summary>
        public static bool WasAutoShown { get; set; }

        public DailyLoginMenu()
        {
            // OnPush hands the push parameter to Init, which the show path and handlers depend on.
            OnPush = Init;
        }

        public override void SetLanguage()
        {
            // Picks one of three text sets: unlocked gives the ready texts, locked with time left
            // gives the countdown texts, and locked at zero gives the restart texts.
            if (_unlocked)
            {
                ready.amount.Text = Strings.Menus.DailyLoginAmount.GetLocalizedString();
                ready.txtTextLarge.Text = Strings.Menus.DailyLoginReadyTitleLarge.GetLocalizedString();
                ready.txtTextSmall.Text = Strings.Menus.DailyLoginReadyTitleSmall.GetLocalizedString();
                btnStart.Label.Text = Strings.Menus.ContinueButton.GetLocalizedString();
            }
            else
            {
                ready.amount.Text = Strings.Menus.DailyLoginAmount.GetLocalizedString();
                if (_unlockTime > TimeSpan.Zero)
                {
                    countingDown.txtTextLarge.Text = Strings.Menus.DailyLoginCountdownTitleLarge.GetLocalizedString();
                    countingDown.txtTextSmall.Text = Strings.Menus.DailyLoginCountdownTitleSmall.GetLocalizedString();
                    countingDown.description.Text = Strings.Menus.DailyLoginCountdown.GetLocalizedString();
                    btnStart.Label.Text = Strings.Menus.ContinueButton.GetLocalizedString();
                }
                else
                {
                    countingDown.txtTextLarge.Text = Strings.Menus.DailyLoginRestartTitleLarge.GetLocalizedString();
                    countingDown.txtTextSmall.Text = Strings.Menus.DailyLoginRestartTitleSmall.GetLocalizedString();
                    countingDown.description.Text = Strings.Menus.DailyLoginRestart.GetLocalizedString();
                    btnStart.Label.Text = Strings.Menus.ContinueButton.GetLocalizedString();
                }
            }
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // Everything is anchored to the bottom, and only the first bottom bar sticks to the
            // right edge.
            Align(background, HorizontalAlignment.Left, VerticalAlignment.Bottom);
            Align(sidePattern, HorizontalAlignment.Left, VerticalAlignment.Bottom);

            Align(btnStart, HorizontalAlignment.Left, VerticalAlignment.Bottom);
            Align(countingDown, HorizontalAlignment.Left, VerticalAlignment.Bottom);
            Align(ready, HorizontalAlignment.Left, VerticalAlignment.Bottom);

            Align(bottomBarScreen01, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            bottomBarScreen01.blueBar.Width = width;

            Align(bottomBarScreen02, HorizontalAlignment.Left, VerticalAlignment.Bottom);

            background.Width = width;
            // Copying ScaleX keeps the aspect ratio; for example, a 1000-wide clip stretched to a
            // 1500 width gets a scale of 1.5 on both axes.
            background.ScaleY = background.ScaleX;
        }

        protected internal override void Show(Type previousMenu = null)
        {
            Visible = true;

            // The bridge is fetched here, and Hide uses it, so Show must run before Hide.
            _bridge = this.GetBridge<MainBridgeComponent>();

            _bridge.KeyPressed += OnKeyPressed;

            _bridge.PlaySound(AudioTypes.SoundEffects.MenuSlideBottom);

            btnBack.TouchTap += TouchHandler;
            btnStart.TouchTap += TouchHandler;

            // Starts transparent for the fade-in and parks the back button left of its layout
            // position, ready for the slide in CameraFinished.
            Alpha = 0.0f;
            btnBack.Visible = false;
            Realign(btnBack, -AnimDistance, 0.0f);

            // Must be read before the visibility toggles and SetLanguage, which both depend on it.
            _unlocked = _bridge.IsContentUnlocked();

            if (!_unlocked)
            {
                UpdateUnlockTimer();
            }

            // Exactly one panel is visible, each paired with its own bottom bar.
            ready.Visible = _unlocked;
            bottomBarScreen02.Visible = ready.Visible;
            countingDown.Visible = !ready.Visible;
            bottomBarScreen01.Visible = countingDown.Visible;

            SetLanguage();

            // The auto-shown path shows only the start button and fades in at once. The home path
            // hides it, switches the home state, and waits CameraTweenTime before CameraFinished
            // reveals the back button.
            if (!_fromHomeScreen)
            {
                btnStart.Visible = true;

                Tween.To(this, TweenTime, new Tween.Args { Alpha = 1.0f });

                ProgressTimer.Start(TweenTime, ShowComplete);
            }
            else
            {
                btnStart.Visible = false;
                _bridge.SetHomeState(BridgeTypes.HomeState.Container);

                ProgressTimer.Start(CameraTweenTime, CameraFinished);
            }
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            // Cancels timers registered with this menu as owner, including the countdown poll,
            // which passes this to ProgressTimer.Start.
            ProgressTimer.KillTimersOf(this);

            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.MenuCancel]);

            _bridge.KeyPressed -= OnKeyPressed;

            btnBack.TouchTap -= TouchHandler;
            btnStart.TouchTap -= TouchHandler;

            // Only the home path slid the back button in, so only that path slides it out.
            if (_fromHomeScreen)
            {
                Tween.To(btnBack, TweenTime, new Tween.Args { X = GetLayout(btnBack).X - AnimDistance, Ease = Easing.Sine.EaseIn });
            }

            // The fade's completion callback receives nextMenu through OnCompleteParam.
            Tween.To(this, TweenTime, new Tween.Args { Alpha = 0.0f, OnComplete = MenuHidden, OnCompleteParam = nextMenu });
        }

        private void OnKeyPressed(Key key)
        {
            // Esc is ignored while MouseEnabled is false. Outside the home path the screen can
            // only be left through a button.
            if (key == Key.Esc && MouseEnabled)
            {
                if (_fromHomeScreen)
                {
                    MenuStack.Pop();
                }
                else
                {
                    GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
                }
            }
        }

        /// <summary>
        /// Its signature matches a ProgressTimer callback so it can reschedule itself. With 3
        /// seconds left it updates the display and reschedules; once the bridge returns zero, it
        /// re-reads the unlock state and SetLanguage relabels the panel.
        /// </summary>
        private void UpdateUnlockTimer(ProgressTimer timer = null, object param = null)
        {
            _unlockTime = _bridge.GetUnlockTime();
            if (_unlockTime > TimeSpan.Zero)
            {
                countingDown.SetTimer(_unlockTime);
                ProgressTimer.Start(1000, UpdateUnlockTimer, null, this);
            }
            else
            {
                _unlocked = _bridge.IsContentUnlocked();
                SetLanguage();
            }
        }

        #region UI Events

        void MenuHidden(Tween tween, object param)
        {
            // The as cast yields null when no next menu was passed.
            var nextMenu = param as Type;
            base.Hide(nextMenu);

            TriggerHidden();
        }

        void CameraFinished(ProgressTimer timer, object param)
        {
            // Fades the menu in and slides the back button from its offset back to its layout X,
            // then signals shown once the tween time has passed.
            Visible = true;
            Tween.To(this, TweenTime, new Tween.Args { Alpha = 1.0f });

            btnBack.Visible = true;
            Tween.To(btnBack, TweenTime, new Tween.Args { X = GetLayout(btnBack).X, Ease = Easing.Sine.EaseOut });

            ProgressTimer.Start(TweenTime, ShowComplete);
        }

        void ShowComplete(ProgressTimer timer, object param)
        {
            TriggerShown();
        }

        void TouchHandler(object sender, TouchEventArgs touchEvent)
        {
            // Only the auto-shown path records the menu-opened checkpoint and WasAutoShown.
            if (!_fromHomeScreen)
            {
                _bridge.SignalCheckpointReached(BridgeTypes.Checkpoint.DailyLoginMenuOpened);
                WasAutoShown = true;
            }

            // Collection is signalled only if content is unlocked at tap time; either way the menu
            // closes.
            if (_unlocked)
            {
                _bridge.SignalCheckpointReached(BridgeTypes.Checkpoint.DailyRewardCollected);
            }

            MenuStack.Pop();
        }
        #endregion

        void Init(object param)
        {
            _fromHomeScreen = ((bool?)param) ?? false;
        }
    }

    /// <summary>
    /// This panel is shown when content is unlocked, and DailyLoginMenu.SetLanguage fills its text
    /// fields.
    /// </summary>
    public class ReadyAnim : MovieClip
    {
        public RewardAmount amount;
        public TitleSmall txtTextSmall;
        public TitleLarge txtTextLarge;

        public ReadyAnim()
        {
            this.AddStops(false);
        }
    }

    /// <summary>
    /// This panel is shown while content is locked; SetTimer is called on each poll tick.
    /// </summary>
    public class CountdownAnim : MovieClip
    {
        public RewardAmount amount;
        public TitleSmall txtTextSmall;
        public TitleLarge txtTextLarge;
        public Description description;
        public TimeText timer;

        public CountdownAnim()
        {
            this.AddStops(false);
        }

        public void SetTimer(TimeSpan timeSpan)
        {
            timer.Text = Strings.GlobalStrings.FormatHourMinuteSecondTime(timeSpan);
        }
    }

    /// <summary>
    /// Width adjusts to contain the text, and TitleSmall uses the same setting.
    /// </summary>
    public class TitleLarge : LocalizedTextBox
    {
        public TitleLarge() : base(new TextBox.Format { WidthAdjustment = TextBox.AdjustmentType.ContainText })
        {
        }
    }

    public class TitleSmall : LocalizedTextBox
    {
        public TitleSmall() : base(new TextBox.Format { WidthAdjustment = TextBox.AdjustmentType.ContainText })
        {
        }
    }

    public class RewardAmount : LocalizedTextBox
    {
        /// <summary>
        /// No format is supplied to the base text box.
        /// </summary>
        public RewardAmount() : base(null)
        {
        }
    }
}
