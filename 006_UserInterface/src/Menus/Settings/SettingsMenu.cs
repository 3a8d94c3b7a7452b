/*
 * Drives the settings page. Show sets the bridge's home state, plays an open sound and subscribes
 * to key, popup and button events, then runs the intro. The intro waits first when coming from
 * HomeMenu, and a timer signals shown once the slide-in and fade-in end. The About tab pushes
 * AboutMenu, while the four external tabs open a confirmation popup owned by the tapped button.
 * Accepting that popup opens the matching external link. Hide removes the same subscriptions and
 * animates out, and the _instant flag set by OnTouchTap or PopMenu decides whether the page also
 * fades.
 */
namespace UserInterface.Menus.Settings
{
	using System;
	using Ixtarex.Casper;
	using Ixtarex.Casper.Animation;
	using Ixtarex.Casper.Navigation;
	using Ixtarex.Casper.Utility;
	using Ixtarex.Engine;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Text;
	using SharedComponents.Localization;
	using SharedComponents.UserInterface;
	using SharedComponents.UserInterface.Diagnostics;
	using SharedComponents.UserInterface.Diagnostics.WorldExplorer;
	using SharedComponents.UserInterface.Text;
	using SharedComponents.Utilities.Animation.Easing;
	using UserInterface.Menus.About;
	using UserInterface.Menus.Home;
	using UserInterface.Shared.Menus;
	using static Ixtarex.Engine.InputManager;
	using Ixtarex.Engine.Localization;
    using Ixtarex.Engine.UI.Flash.Events;
    using System.Collections.Generic;
    using Ixtarex.Aspects;

    public class SettingsMenu : Menu, IFastAccess
    {
        private const float Spacing = 10f;
        /// <summary>
        /// Delay before the intro starts when arriving from HomeMenu, given to ProgressTimer in the
        /// same units as TweenTime.
        /// </summary>
        private const uint CameraTweenTime = 500;
        /// <summary>
        /// Length of every show and hide tween, and of the timer that fires MenuShown after the
        /// intro.
        /// </summary>
        private const uint TweenTime = 300;
        /// <summary>
        /// How far btnBack slides left on hide, and how far left of their layout btnBack and
        /// pageTitle start before sliding in.
        /// </summary>
        private const float AnimDistance = 200f;
        public ConfirmationButton btnDebug;
        public BackButton btnBack;
        public MenuBackground background;
        public PageTitle pageTitle;
        public SettingsButtons settingsButtons;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Cubic ease-in is used for elements leaving and ease-out for elements arriving.
        /// </summary>
        private Tween.EaseDelegate _easeIn = Cubic.EaseIn;
        private Tween.EaseDelegate _easeOut = Cubic.EaseOut;
        /// <summary>
        /// Assigned in Show and used by every handler and by Hide, so all of them assume Show has
        /// already run.
        /// </summary>
        private MainBridgeComponent _bridge;
        private LocalizedTextBox _earlyAccess;
        /// <summary>
        /// Set by OnTouchTap when About is opened and cleared by PopMenu. Hide reads it to choose
        /// between sliding only and sliding with a fade.
        /// </summary>
        private bool _instant = false;

        /// <summary>
        /// Alpha starts at 0 so the fade-in in CameraFinished begins from transparent. The debug
        /// button shows only when DebugComponent.EnabledOnStart is set. The as cast leaves the
        /// textfield null if the txtEarlyAccess child is missing or is not a Textfield.
        /// </summary>
        public SettingsMenu()
        {
            this.btnDebug.Visible = DebugComponent.EnabledOnStart;
            this.Alpha = 0f;
            _earlyAccess = new LocalizedTextBox(GetChildByName("txtEarlyAccess") as Textfield);
        }

        /// <summary>
        /// Refreshes every text on the page, including the five tab labels through settingsButtons.
        /// </summary>
        public override void SetLanguage()
        {
            this.pageTitle.Text = Strings.Menus.SettingsTitle.GetLocalizedString();
            this.btnDebug.Label.Text = Strings.Menus.DebugButton.GetLocalizedString();

            _earlyAccess.Text = Strings.Menus.SettingsEarlyAccess.GetLocalizedString();
            this.settingsButtons.SetLanguage();
        }

        /// <summary>
        /// The background is resized before it is aligned, so centring uses its new size. The debug
        /// button is pinned to the top-right corner, and the remaining elements are centred.
        /// </summary>
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            this.Align(this.btnDebug, HorizontalAlignment.Right, VerticalAlignment.Top, 0f, 0f, true);

            this.background.Resize(width, height);
            this.Align(this.background, HorizontalAlignment.Center, VerticalAlignment.Center, 0f, 0f, true);
            this.Align(this.settingsButtons, HorizontalAlignment.Center, VerticalAlignment.Center, 0f, 0f, true);
            this.Align(_earlyAccess, HorizontalAlignment.Center, VerticalAlignment.Center, 0f, 0f, true);
        }

        /// <summary>
        /// Every subscription made here is removed in Hide. Each Show must therefore be paired with
        /// one Hide, or the C# events will call the handlers twice.
        /// </summary>
        protected internal override void Show(Type previousMenu = null)
        {
            _bridge = this.GetBridge<MainBridgeComponent>();

            this._bridge.SetHomeState(BridgeTypes.HomeState.Settings);

            this._bridge.PlaySound(AudioTypes.SoundEffects.PopupOpen);

            this._bridge.KeyPressed += this.OnKeyPressed;

            this._bridge.ConfirmationPopupAccepted += this.OnConfirmationPopupAccepted;

            this.btnBack.TouchTap += this.PopMenu;

            this.btnDebug.TouchTap += OnTouchTap;

            this.settingsButtons.btnAbout.TouchTap += this.OnTouchTap;
            // The four external tabs share one handler. It tells them apart later through the
            // popup owner, not by the target check used in OnTouchTap.
            this.settingsButtons.btnEULA.TouchTap += OnTouchTapExternal;
            this.settingsButtons.btnPrivacy.TouchTap += OnTouchTapExternal;
            this.settingsButtons.btnTerms.TouchTap += OnTouchTapExternal;
            this.settingsButtons.btnSurvey.TouchTap += OnTouchTapExternal;

            // From HomeMenu the intro waits CameraTweenTime before starting. From any other menu,
            // or with no previous menu, it starts at once with null timer arguments.
            if (previousMenu == typeof(HomeMenu))
            {
                ProgressTimer.Start(CameraTweenTime, this.CameraFinished);
            }
            else
            {
                CameraFinished();
            }
        }
        /// <summary>
        /// TriggerHidden runs from the OnComplete of one of the tweens started here, so the hidden
        /// signal comes only after the animation.
        /// </summary>
        protected internal override void Hide(Type nextMenu = null)
        {
            // Moving on to AboutMenu plays no close sound. Every other destination, including
            // null, plays PopupClose.
            if (nextMenu != typeof(AboutMenu))
            {
                this._bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.PopupClose]);
            }

            this._bridge.KeyPressed -= this.OnKeyPressed;

            this._bridge.ConfirmationPopupAccepted -= this.OnConfirmationPopupAccepted;

            this.btnBack.TouchTap -= this.PopMenu;

            this.settingsButtons.btnAbout.TouchTap -= this.OnTouchTap;
            this.settingsButtons.btnEULA.TouchTap -= OnTouchTapExternal;
            this.settingsButtons.btnPrivacy.TouchTap -= OnTouchTapExternal;
            this.settingsButtons.btnTerms.TouchTap -= OnTouchTapExternal;
            this.settingsButtons.btnSurvey.TouchTap -= OnTouchTapExternal;

            this.btnDebug.TouchTap -= OnTouchTap;

            // With _instant set, the menu stays opaque and only btnBack and pageTitle slide left,
            // with pageTitle's tween completing the hide. Otherwise a third tween fades the whole
            // menu to 0 and that tween completes it. In both paths pageTitle moves 300 while
            // btnBack moves AnimDistance, which is 200.
            if (_instant)
            {
                Tween.To(this.btnBack, TweenTime, new Tween.Args()
                {
                    X = this.GetLayout(this.btnBack).X - AnimDistance,
                    Ease = this._easeIn
                });

                Tween.To(this.pageTitle, TweenTime, new Tween.Args()
                {
                    X = this.GetLayout(this.pageTitle).X - 300f,
                    Ease = this._easeIn,
                    OnComplete = this.MenuHidden
                });
            }
            else
            {
                Tween.To(this.btnBack, TweenTime, new Tween.Args()
                {
                    X = this.GetLayout(this.btnBack).X - AnimDistance,
                    Ease = this._easeIn
                });

                Tween.To(this.pageTitle, TweenTime, new Tween.Args()
                {
                    X = this.GetLayout(this.pageTitle).X - 300f,
                    Ease = this._easeIn
                });

                Tween.To(this, TweenTime, new Tween.Args()
                {
                    Alpha = 0f,
                    OnComplete = this.MenuHidden
                });
            }
        }


        /// <summary>
        /// Runs either as the ProgressTimer callback or directly from Show, which is why both
        /// parameters are optional. btnBack and pageTitle are first placed AnimDistance left of
        /// their layout, then slide back while the menu fades in over the same TweenTime. None of
        /// these tweens has an OnComplete, so a separate timer of equal length signals shown.
        /// </summary>
        private void CameraFinished(ProgressTimer timer = null, object param = null)
        {
            this.Visible = true;
            this.Realign(this.btnBack, -AnimDistance);
            this.Realign(this.pageTitle, -AnimDistance);

            Tween.To(this, TweenTime, new Tween.Args()
            {
                Alpha = 1f
            });

            Tween.To(this.btnBack, TweenTime, new Tween.Args()
            {
                X = this.GetLayout(this.btnBack).X,
                Ease = this._easeOut
            });

            Tween.To(this.pageTitle, TweenTime, new Tween.Args()
            {
                X = this.GetLayout(this.pageTitle).X,
                Ease = this._easeOut
            });

            ProgressTimer.Start(TweenTime, this.MenuShown);
        }

        /// <summary>
        /// Timer callback that reports to the menu system that the intro has finished.
        /// </summary>
        private void MenuShown(ProgressTimer timer, object param)
        {
            this.TriggerShown();
        }

        /// <summary>
        /// Tween OnComplete target. Exactly one hide tween carries it in either branch of Hide, so
        /// TriggerHidden fires once per hide.
        /// </summary>
        private void MenuHidden(Tween tween, object param)
        {
            this.TriggerHidden();
        }

        /// <summary>
        /// Esc acts like the back button, but only when no popup is open and the menu accepts mouse
        /// input. This keeps Esc from popping the menu out from under a popup.
        /// </summary>
        private void OnKeyPressed(Key key)
        {
            if (key == Key.Esc
                && !this._bridge.IsAnyPopupShown()
                && this.MouseEnabled)
            {
                this.PopMenu();
            }
        }

        /// <summary>
        /// The default parameters let this serve both as a TouchTap handler and as a plain call
        /// from OnKeyPressed. _instant is cleared first so that Hide, when it runs for this pop,
        /// takes the fading path.
        /// </summary>
        private void PopMenu(object sender = null, TouchEventArgs e = null)
        {
            _instant = false;
            this.MenuStack.Pop();
        }

        /// <summary>
        /// The tapped button goes into the popup as its owner, so OnConfirmationPopupAccepted can
        /// tell which link to open. All four tabs use the same title, description and button
        /// labels.
        /// </summary>
        private void OnTouchTapExternal(Object sender, TouchEventArgs e)
        {
            PlaySelectSound();
            BridgeTypes.ConfirmationPopupData popupData = new BridgeTypes.ConfirmationPopupData(sender, Strings.Menus.QuitAppTitle, Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo);
            this._bridge.ShowPopup(BridgeTypes.PopupType.ConfirmationPopup, popupData);
        }

        /// <summary>
        /// Shared by the debug button and the About tab, which are told apart by e.Target. The
        /// debug branch checks EnabledOnStart again, so the explorer opens only in that mode.
        /// _instant is set before Push so Hide takes the no-fade path for the About transition. The
        /// select sound plays for either target.
        /// </summary>
        private void OnTouchTap(object sender, TouchEventArgs e)
        {
            if (e.Target == btnDebug && DebugComponent.EnabledOnStart)
            {
                DebugComponent.GetComponent<WorldExplorerComponent>(this.Stage.Component).Visible = true;
            }

            if (e.Target == this.settingsButtons.btnAbout)
            {
                _instant = true;
                this.MenuStack.Push(typeof(AboutMenu));
            }

            PlaySelectSound();
        }


        private void PlaySelectSound()
        {
            this._bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.PopupButtonClick]);
        }

        /// <summary>
        /// Compares the popup owner by reference against the four external tabs. A popup owned by
        /// anything else falls through every branch and opens no link.
        /// </summary>
        private void OnConfirmationPopupAccepted(string popupName, BridgeTypes.ConfirmationPopupData data)
        {
            if (data.owner == settingsButtons.btnEULA)
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.EULA);
            }
            else if (data.owner == settingsButtons.btnPrivacy)
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.PrivacyPolicy);
            }
            else if (data.owner == settingsButtons.btnTerms)
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.TermsAndConditions);
            }
            else if (data.owner == settingsButtons.btnSurvey)
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.Survey);
            }
        }

        /// <summary>
        /// Token numbers 1 to 10 match di. A nonzero level returns without writing anything, and an
        /// unknown token at level 0 throws. Token 8 unboxes, so its value must be a boxed bool.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value) {
            if (level != 0) return;
            switch(token) {
            case 1: this.btnDebug = (global::UserInterface.Shared.Menus.ConfirmationButton)value;
            break;
            case 2: this.btnBack = (global::UserInterface.Shared.Menus.BackButton)value;
            break;
            case 3: this.background = (global::UserInterface.Shared.Menus.MenuBackground)value;
            break;
            case 4: this.pageTitle = (global::UserInterface.Shared.Menus.PageTitle)value;
            break;
            case 5: this.settingsButtons = (global::UserInterface.Menus.Settings.SettingsButtons)value;
            break;
            case 6: this._easeIn = (Tween.EaseDelegate)value;
            break;
            case 7: this._easeOut = (Tween.EaseDelegate)value;
            break;
            case 8: this._instant = (bool)value;
            break;
            case 9: this._bridge = (MainBridgeComponent)value;
            break;
            case 10: this._earlyAccess = (LocalizedTextBox)value;
            break;
            default:
                throw new FastAccessException(token);
            }
        }

        /// <summary>
        /// Uses the same tokens as SetFastValue. A nonzero level yields null, and _instant comes
        /// back boxed.
        /// </summary>
        object IFastAccess.GetFastValue(int token, int level)
        {
            object result = null;
            if (level != 0)
            {
                return result;
            }
            switch (token)
            {
                case 1: result = this.btnDebug;
                    break;
                case 2: result = this.btnBack;
                    break;
                case 3: result = this.background;
                    break;
                case 4: result = this.pageTitle;
                    break;
                case 5: result = this.settingsButtons;
                    break;
                case 6: result = this._easeIn;
                    break;
                case 7: result = this._easeOut;
                    break;
                case 8: result = this._instant;
                    break;
                case 9: result = this._bridge;
                    break;
                case 10: result = this._earlyAccess;
                    break;
                default:
                    throw new FastAccessException(token);
            }
            return result;
        }

        /// <summary>
        /// Locks on the type so the lazily built table is created only once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static int di(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null) __FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey, int>(10){{new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "btnDebug"), 1}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "btnBack"), 2}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "background"), 3}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "pageTitle"), 4}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "settingsButtons"), 5}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "_easeIn"), 6}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "_easeOut"), 7}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "_instant"), 8}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "_bridge"), 9}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsMenu", "_earlyAccess"), 10}};
            int result;
            if(!__FastAccessMap.TryGetValue(fastTokenKey, out result))
            {

            }
            // The level is packed from bit 24 up, so _instant at level 2 gives 8 | (2 << 24) =
            // 33554440.
            result |= level << 24;
            return result;
        }
    }
}
