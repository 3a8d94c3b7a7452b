/*
 * Declares the in-match pause menu as a MenuPlus. It owns one instance each of the help, settings,
 * options, quit-check, restart-check and home-run options sections, plus a Panel, a background
 * clip and an AccessPointButton. currentState holds one of the six PauseSections values, and
 * homeRunMode is a separate flag beside it. The menu overrides the MenuPlus hooks for show, hide,
 * resize, stage addition and listener setup. It also declares handlers for game events, tween and
 * progress-timer callbacks, and touch taps.
 */
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared.Interactive;
namespace UserInterface.Menus.Pause
{
    using Game;
    using Ixtarex.Casper.Animation;
    using Ixtarex.Casper.Session;
    using Ixtarex.Casper.Utility;
    using Ixtarex.Casper.VirtualGood;
    using Ixtarex.Engine.Library;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using System;

    public class PauseMenu : MenuPlus
    {
        /// <summary>
        /// One value per section; PauseHelp, PauseSettings and QuitCheck each hold a ReturnOption
        /// of this type.
        /// </summary>
        public enum PauseSections { HROptions, Options, Settings, QuitCheck, RestartCheck, Help }
        /// <summary>
        /// A compile-time step of 5; PauseSettings declares its own SLIDER_CHANGE_AMOUNT as a
        /// mutable int field rather than using this constant.
        /// </summary>
        private const int SLIDER_CHANGE_AMOUNT = 5;
        /// <summary>
        /// These section fields are readonly, so they can be assigned only in a field initializer
        /// or the constructor. Each section object stays the same for the menu's lifetime.
        /// </summary>
        private readonly Panel _panel;
        private readonly MovieClip _background;
        private readonly PauseHelp _help;
        private readonly PauseSettings _settings;
        private readonly PauseOptions _options;
        private readonly QuitCheck _quitCheck;
        private readonly RestartCheck _restartCheck;
        private readonly HRPauseOptions _homeRunOptions;
        private PauseSections currentState;
        private bool homeRunMode;
        private readonly AccessPointButton _btnAccessPoint;

        public PauseMenu() : base()
        { }

        public override void SetLanguage()
        { }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        { }

        protected override void OnAddedToStage(System.Object sender, EventArgs e)
        { }

        /// <summary>
        /// previousMenu defaults to null, so callers may show the menu without naming a previous
        /// one; Hide's nextMenu parameter defaults the same way.
        /// </summary>
        protected internal override void Show(Type previousMenu = null)
        { }

        private void ClearAchievementNotificationQueue()
        { }

        protected override void ShowComplete(Type previousMenu)
        { }

        protected internal override void Hide(Type nextMenu = null)
        { }

        protected override void AddListeners()
        { }

        private void OnSelectionChanged(SharedComponents.UserInterface.Control.IInteractiveControl what)
        { }

        /// <summary>
        /// Shares the (GameEvent, SharedObjectId, GameEventArgs) signature with
        /// OnSidesChangedEventReceived and OnMatchEndedReceived.
        /// </summary>
        private void OnGameCenterDidFinished(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        { }

        protected override void RemoveListeners()
        { }

        protected void OnConcedeMatch()
        { }

        protected override void SetUpButtonsActions()
        { }

        private void ToggleAccessPoint(object obj = null)
        { }

        private void ChangeOption(object obj)
        { }

        private void Init(object param)
        { }

        private void ChangeSpecificButton(object obj)
        { }

        private void PauseMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        { }

        /// <summary>
        /// MenuHidden and TriggerShown share the (Tween, object) shape, and StartQuitGame and
        /// StartRestartGame share the (ProgressTimer, object) shape.
        /// </summary>
        private void MenuHidden(Tween tween, object param)
        { }

        private void TriggerShown(Tween tween, object param)
        { }

        private void Resume(object param)
        { }

        private void CheckQuit()
        { }

        private void CheckRestart()
        { }

        private void PressTips()
        { }

        private void Quit()
        { }

        private void Restart()
        { }

        private void StartQuitGame(ProgressTimer timer, object param)
        { }

        private void StartRestartGame(ProgressTimer timer, object param)
        { }

        private void OnSidesChangedEventReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
        { }

        private void OnMatchEndedReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
        { }
    }

    /// <summary>
    /// Holds one readonly background clip, which is fixed after construction.
    /// </summary>
    public class Panel : MovieClip
    {
        private readonly MovieClip _panelBackground;

        public Panel() : base()
        { }

        public void AlignText()
        { }
    }

    /// <summary>
    /// Internal, so this tab button type is visible only inside its own assembly.
    /// </summary>
    internal class AccessPointButton : TabButton
    {
        public AccessPointButton() : base()
        { }
    }
}
