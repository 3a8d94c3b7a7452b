/*
 * Runs the events screen. On show it fetches the bridge and checks whether the event content is
 * unlocked; it then either hides the countdown or starts a once-a-second poll of the remaining
 * unlock time. SetLanguage picks one of three text sets (ready, countdown or restart) from
 * _unlocked and _unlockTime. When pushed with a param of true, the menu waits for a camera step
 * and slides in the back button; otherwise it fades straight in with only the start button shown.
 * Hide stops this menu's timers and removes the handlers Show added before fading out and calling
 * base.Hide.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using Strings;
using UserInterface.Shared.Menus;

namespace UserInterface.Menus.Events
{
    public partial class EventsMenu : Menu
    {
        /// <summary>
        /// Static, so it outlives any one instance; it is set only in TouchHandler, when the screen
        /// was not opened from home.
        /// </summary>
        public static bool WasAutoShown { get; set; }

        #region Components

        public MovieClip background;
        public BackButton btnBack;
        public ConfirmationButton btnStart;
        public EventAnim eventAnim;
        public MovieClip bottomBar;
        public EventMessage eventMessage;
        #endregion

        private const uint TweenTime = 300;
        private const uint CameraTweenTime = 500;
        /// <summary>
        /// Distance the back button slides left in Hide; Show's Realign uses the same 200.
        /// </summary>
        private const float AnimDistance = 200f;

        private MainBridgeComponent _bridge;
        private bool _fromHomeScreen;
        private bool _unlocked;
        /// <summary>
        /// Remaining time reported by the bridge; zero or less while _unlocked is false selects the
        /// restart texts.
        /// </summary>
        private TimeSpan _unlockTime;

        public EventsMenu()
        {
            // The push param reaches Init, which sets _fromHomeScreen.
            OnPush = Init;
        }

        #region Overrides
        public override void SetLanguage()
        {
            // Refreshes the timer text first, so a language change also redraws the countdown.
            SetTimer();
            if (_unlocked)
            {
                eventAnim.txtTextLarge.Text = Strings.Menus.EventReadyTitleLarge.GetLocalizedString();
                eventAnim.txtTextSmall.Text = Strings.Menus.EventReadyTitleSmall.GetLocalizedString();
                eventMessage.Text = Strings.Menus.EventReadyDesc.GetLocalizedString();
            }
            else
            {
                if (_unlockTime > TimeSpan.Zero)
                {
                    eventAnim.txtTextLarge.Text = Strings.Menus.EventCountdownTitleLarge.GetLocalizedString();
                    eventAnim.txtTextSmall.Text = Strings.Menus.EventCountdownTitleSmall.GetLocalizedString();
                    eventMessage.Text = Strings.Menus.EventCountdownDesc.GetLocalizedString();
                }
                else
                {
                    eventAnim.txtTextLarge.Text = Strings.Menus.EventRestartTitleLarge.GetLocalizedString();
                    eventAnim.txtTextSmall.Text = Strings.Menus.EventRestartTitleSmall.GetLocalizedString();
                    eventMessage.Text = Strings.Menus.EventRestartDesc.GetLocalizedString();
                }
            }

            btnStart.Label.Text = Strings.Menus.ContinueButton.GetLocalizedString();
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            this.Align(background, HorizontalAlignment.Center, VerticalAlignment.Center);
            background.Width = width;
            // Copying ScaleX into ScaleY after setting Width keeps the background's aspect ratio.
            background.ScaleY = background.ScaleX;

            this.Align(btnStart, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            this.Align(eventAnim, HorizontalAlignment.Center, VerticalAlignment.Center);
            bottomBar.Width = width;
            this.Align(bottomBar, HorizontalAlignment.Left, VerticalAlignment.Bottom);
            this.Align(eventMessage, HorizontalAlignment.Center, VerticalAlignment.Bottom);
        }

        protected internal override void Show(Type previousMenu = null)
        {
            Visible = true;
            // The bridge is fetched on every show and used by every later handler, so Hide and the
            // timer callbacks depend on Show having run.
            _bridge = this.GetBridge<MainBridgeComponent>();
            _bridge.PlaySound(AudioTypes.SoundEffects.Menu_Effect_04);
            btnBack.TouchTap += TouchHandler;
            btnStart.TouchTap += TouchHandler;
            _bridge.KeyPressed += OnKeyPressed;
            // Starts transparent; both show paths fade alpha to 1.
            Alpha = 0;
            btnBack.Visible = false;
            // The back button stays hidden here. Only CameraFinished makes it visible and slides
            // it to its layout X, so on the non-home path it never appears.
            Realign(btnBack, -200, 0);

            _unlocked = _bridge.IsContentUnlocked();
            
            if (_unlocked)
            {
                eventAnim.timer.Visible = false;
            }
            else
            {
                // Also sets _unlockTime, which SetLanguage below needs to choose between countdown
                // and restart texts.
                UpdateUnlockTimer();
            }

            SetLanguage();

            if (_fromHomeScreen == false)
            {
                btnStart.Visible = true;

                Tween.To(this, TweenTime, new Tween.Args()
                {
                    Alpha = 1
                });
                // ShowComplete fires after the 300 ms fade and reports the menu as shown.
                ProgressTimer.Start(TweenTime, ShowComplete);
            }
            else
            {
                btnStart.Visible = false;
                _bridge.SetHomeState(BridgeTypes.HomeState.Event);
                // Waits 500 ms before CameraFinished, so from home the menu counts as shown after
                // 500 + 300 = 800 ms.
                ProgressTimer.Start(CameraTweenTime, CameraFinished);
            }
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            // Stops timers registered with this as owner, such as the UpdateUnlockTimer loop, so
            // polling ends when the menu goes.
            ProgressTimer.KillTimersOf(this);
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.Menu_Effect_05]);
            btnBack.TouchTap -= TouchHandler;
            _bridge.KeyPressed -= OnKeyPressed;
            btnStart.TouchTap -= TouchHandler;

            // Only the home path slid the back button in, so only it slides out, to 200 left of
            // its layout X.
            if (_fromHomeScreen)
            {
                Tween.To(btnBack, TweenTime, new Tween.Args()
                {
                    X = GetLayout(btnBack).X - AnimDistance,
                    Ease = SharedComponents.Utilities.Animation.Easing.Sine.EaseIn
                });
            }

            // nextMenu travels through the tween to MenuHidden, which hands it to base.Hide.
            Tween.To(this, TweenTime, new Tween.Args()
            {
                Alpha = 0,
                OnComplete = MenuHidden,
                OnCompleteParam = nextMenu
            });
        }

        private void OnKeyPressed(Key key)
        {
            // Ignored while MouseEnabled is false. From home the Back key pops the menu; otherwise
            // the menu manager is asked to show that going back isn't possible.
            if (key == Key.Back && MouseEnabled)
            {
                if (_fromHomeScreen == true)
                {
                    MenuStack.Pop();
                }
                else
                {
                    GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
                }
            }
        }

        #endregion

        #region Helpers
        /// <summary>
        /// The signature matches a ProgressTimer callback, and the null defaults let Show call it
        /// directly. Example: if GetUnlockTime returns 90 seconds, the timer is shown and this runs
        /// again 1000 ms later. Once it returns zero or less, the timer hides, the loop ends and
        /// the unlock state is read again.
        /// </summary>
        private void UpdateUnlockTimer(ProgressTimer timer = null, object param = null)
        {
            _unlockTime = _bridge.GetUnlockTime();

            eventAnim.timer.Visible = _unlockTime > TimeSpan.Zero;

            if (_unlockTime > TimeSpan.Zero)
            {
                SetTimer();
                ProgressTimer.Start(1000, UpdateUnlockTimer, owner: this);
            }
            else
            {
                // Reading the unlock state again lets SetLanguage switch to the ready texts if the
                // content opened, or to the restart texts if it did not.
                _unlocked = _bridge.IsContentUnlocked();
                SetLanguage();
            }
        }

        private void SetTimer()
        {
            eventAnim.timer.Text = _unlockTime.FormatHourMinuteSecondTime();
        }

        private void CameraFinished(ProgressTimer timer, object param)
        {
            Visible = true;

            Tween.To(this, TweenTime, new Tween.Args()
            {
                Alpha = 1
            });

            btnBack.Visible = true;
            Tween.To(btnBack, TweenTime, new Tween.Args()
            {
                X = GetLayout(btnBack).X,
                Ease = SharedComponents.Utilities.Animation.Easing.Sine.EaseOut
            });

            ProgressTimer.Start(TweenTime, ShowComplete);
        }

        private void ShowComplete(ProgressTimer timer, object param)
        {
            TriggerShown();
        }

        private void TouchHandler(object sender, TouchEventArgs touchEvent)
        {
            // Start and back taps share this handler.
            if (_fromHomeScreen == false)
            {
                // Only a screen not opened from home records CP_ShownEventScreen and sets
                // WasAutoShown.
                _bridge.SignalCheckpointReached(BridgeTypes.Checkpoint.CP_ShownEventScreen);
                WasAutoShown = true;
            }
            if (_unlocked)
            {
                // Entry is signalled whenever the content is unlocked, whichever button was
                // tapped.
                _bridge.SignalCheckpointReached(BridgeTypes.Checkpoint.CP_EnterEvent);
            }
            MenuStack.Pop();
        }

        private void MenuHidden(Tween tween, object param)
        {
            // as yields null if param isn't a Type.
            Type nextMenu = param as Type;
            base.Hide(nextMenu);
            TriggerHidden();
        }

        private void Init(object param)
        {
            // A null param means not from home; a boxed value other than bool throws
            // InvalidCastException.
            bool? fromHomeScreen = (bool?)param;
            _fromHomeScreen = fromHomeScreen ?? false;
        }
        #endregion
    }
}
