/*
 * Runs a modal popup that lists leaderboard entries in a ChallengePane, with a slider-driven
 * Scroller and a continue button. SetItems must run before Show, so the pane has rows and the
 * bridge is stored. Show scales the popup to the camera, wires pane and scroller events, registers
 * the button in the HR controls navigation group and listens for stage taps. A tap reaches
 * HidePopup, which acts once: Hide undoes the wiring and restores the HR group, then the stored
 * completion callback runs and is cleared. Slider position and pane scroll are kept in step by
 * linear mappings in both directions.
 */
using System.Collections.Generic;

using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using Ixtarex.Aspects;

using DB;

using Game;

using SharedComponents.UserInterface.Control;

using static UserInterface.Menus.Common;
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Permanent.Common;
using Ixtarex.OnlinePlatform;
using UnityEngine;
using UserInterface.Core;
using UserInterface.Core.Config;

using Level = UserInterface.Menus.Common.Level;
using Mathf = UnityEngine.Mathf;

namespace UserInterface.Menus.HRGameOver
{
    public partial class ChallengePopUp : PermanentBase
    {
        public MovieClip background = null;
        public Textfield messageText = null;
        public ChallengePane challengePane = null;
        public Scroller scroller = null;
        public NavButton btnContinue = null;

        public ControllerInput ControllerInput { set { } }

        /// <summary>
        /// Completion callback passed to Show. HidePopup clears it after running it, so later taps
        /// do nothing.
        /// </summary>
        private System.Action complete;

        /// <summary>
        /// Decides whether Hide passes mainBridge to the restored HR group and whether HidePopup
        /// runs the scene clean-up. It stays false unless assigned.
        /// </summary>
        private bool loadControls;

        /// <summary>
        /// Bridge stored by SetItems and handed to the HR group in Hide when loadControls is set.
        /// </summary>
        private MainBridgeComponent mainBridge;
        
        public ChallengePopUp() : base()
        { }


        /// <summary>
        /// The left padding is set before the rows are built, so the Invalidate at the end of
        /// ChallengePane.SetItems lays them out with it.
        /// </summary>
        public void SetItems(List<LeaderBoardEntry> list, MainBridgeComponent bridge)
        {
            challengePane.padLeft = 65;
            
            mainBridge = bridge;

            challengePane.SetItems(list);
        }


        public void Show(System.Action complete)
        {
            Bounds screen = Level.instance.mainCamera.ScreenBounds;
            // Scale is screen size over a reference size: 1280x480 on wide screens, 960x720
            // otherwise. For example, a wide 1920x720 screen gives (1.5, 1.5, 1), and a non-wide
            // 960x720 screen gives (1, 1, 1).
            scale = new Vector3(screen.size.x / (Level.instance.mainCamera.isWideScreen ? 1280.0f : 960.0f),
                                screen.size.y / (Level.instance.mainCamera.isWideScreen ? 480.0f : 720.0f), 1);

            this.complete = complete;

            AddListeners();

            Language language = Service.Get<Language>();

            // The field's current text is the lookup key and is replaced by its translation.
            messageText.text = language.Get(messageText.text);
            
            // The mask band is centred on the background: with background.y 300 and a pane height
            // of 400, it runs from 100 to 500.
            challengePane.minMaskY = background.y - challengePane.height / 2;
            challengePane.maxMaskY = background.y + challengePane.height / 2;

            // A scroller left mid-slide by an earlier showing is hidden. The slider, background
            // and pane are then reset before the popup appears.
            if (scroller.sliding)
                scroller.Hide();

            scroller.slider.value = 0;
            this.background.Reset();
            challengePane.Reset();

            // Pane navigation starts disabled; ItemPressed or MoveToList turns it on.
            challengePane.NavigationManager.SetIsNavigationEnabled(false);

            // Any tap on the stage dismisses the popup through HidePopup.
            stage.TouchTap += AlertPopUp_TouchTap;
          
            InteractiveManager.instance.AddNavigationButton(InteractiveManager.GROUP_HR_CONTROLS, btnContinue.movieName, btnContinue.clickHandler, btnContinue.keyCodes.ToArray());

            SetLanguage();

            // The popup is non-interactive from here until Hide sets it back to true.
            interactive = false;

            AnimationHelper.ShowPopupNav(this);
        }


        /// <summary>
        /// Undoes Show in this order: it drops the tap handler and listeners, restores the HR group
        /// (with mainBridge only when loadControls is set), removes the controls group, steps back,
        /// then dispatches AD_ON_CLOSED.
        /// </summary>
        public override void Hide()
        {
            stage.TouchTap -= AlertPopUp_TouchTap;

            RemoveListeners();

            interactive = true;
            var bridge = loadControls ? mainBridge : null;
            InteractiveManager.instance.StartGroup(InteractiveManager.GROUP_HR, bridge);
            InteractiveManager.instance.RemoveGroup(InteractiveManager.GROUP_HR_CONTROLS);
            InteractiveManager.instance.EnableJoyStickDirection();

            Back();

            Mediator.Dispatch(Global.AD_ON_CLOSED);
        }
        
        
        public void SetLanguage()
        {
            Language language = Service.Get<Language>();
            btnContinue.Label = language.Get("BUTTON_OK").ToUpper();
        }


        /// <summary>
        /// Subscribes the same five handlers that RemoveListeners unsubscribes. Show and Hide must
        /// stay paired, or handlers stack up across showings.
        /// </summary>
        private void AddListeners()
        {
            challengePane.contentChanged += ItemSelected;
            challengePane.navigated += SyncSlider;

            scroller.minusButton.OnClick += PressBack;
            scroller.plusButton.OnClick += PressNext;
            scroller.slider.scroll += Scroll;
        }


        private void RemoveListeners()
        {
            challengePane.contentChanged -= ItemSelected;
            challengePane.navigated -= SyncSlider;

            scroller.minusButton.OnClick -= PressBack;
            scroller.plusButton.OnClick -= PressNext;
            scroller.slider.scroll -= Scroll;
        }


        private void MoveToList(object obj)
        {
             // Hands navigation to the list and removes the continue button's controls group.
             challengePane.NavigationManager.SetIsNavigationEnabled(true);
            InteractiveManager.instance.RemoveGroup(InteractiveManager.GROUP_HR_CONTROLS);
        }


        private void DownPressed(object obj)
        {
            // Selects the item one past the current selection and leaves range handling to
            // SelectItem.
            challengePane.SelectItem(challengePane.NavigationManager.SelectedItem + 1);
        }


        private void ItemPressed(object obj)
        {
            challengePane.NavigationManager.SetIsNavigationEnabled(true);
        }


        private void ItemSelected(object obj)
        {
            // Only HGameOverRanking payloads are marked selected; anything else is ignored.
            if (obj is HGameOverRanking playerElement && playerElement != null)
                playerElement.selected = true;
        }


        /// <summary>
        /// The pane is moved only when its scroll differs from the slider-derived value by more
        /// than 2 units. For example, if the slider maps to -100, a scrollY of -101 is left alone
        /// and -105 is set to -100.
        /// </summary>
        private void SyncSlider(ScrollPane scrollpane = null)
        {
            if (Mathf.Abs(challengePane.scrollY - (scroller.slider.value - scroller.slider.min) /
                (scroller.slider.max - scroller.slider.min) * (challengePane.minScrollY - challengePane.maxScrollY) - challengePane.maxScrollY) > 2) challengePane.scrollY = (scroller.slider.value - scroller.slider.min) /
                (scroller.slider.max - scroller.slider.min) * (challengePane.minScrollY - challengePane.maxScrollY) - challengePane.maxScrollY;

        }


        /// <summary>
        /// Inverse of Scroll. With slider range 0 to 10, minScrollY -200, maxScrollY 0 and scrollY
        /// -100, it gives (-100 - 0) / (-200 - 0) * 10 + 0 = 0.5 * 10 = 5. Scroll is detached
        /// around the assignment so this write does not run the Scroll handler.
        /// </summary>
        private void SyncPane(ScrollBar scrollBar = null)
        {
            scroller.slider.scroll -= Scroll;
            scroller.slider.value = Mathf.RoundToInt((challengePane.scrollY - challengePane.maxScrollY) / (challengePane.minScrollY - challengePane.maxScrollY) * (scroller.slider.max - scroller.slider.min) + scroller.slider.min);
            scroller.slider.scroll += Scroll;
        }


        /// <summary>
        /// Moves the slider one step down, never below min, then reapplies the position to the
        /// pane.
        /// </summary>
        private void PressBack(object obj)
        {
            if (scroller.slider.value > scroller.slider.min)
                scroller.slider.value--;

            Scroll(null);
        }


        /// <summary>
        /// Moves the slider one step up, never above max, then reapplies the position to the pane.
        /// </summary>
        private void PressNext(object obj)
        {
            if (scroller.slider.value < scroller.slider.max)
                scroller.slider.value++;

            Scroll(null);
        }


        /// <summary>
        /// Slider use switches list navigation off, then maps the slider's position between min and
        /// max linearly onto the pane's scroll range.
        /// </summary>
        private void Scroll(object obj)
        {
            challengePane.NavigationManager.SetIsNavigationEnabled(false);
            challengePane.scrollY = (scroller.slider.value - scroller.slider.min) / (scroller.slider.max - scroller.slider.min) *
                                    (challengePane.minScrollY - challengePane.maxScrollY) - challengePane.maxScrollY;
        }


        private void AlertPopUp_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            HidePopup(null);

            // The tap is marked handled after the popup is closed.
            touchEvent.Handled = true;
        }


        /// <summary>
        /// The null check on complete makes this run only once per Show. Hide runs before the
        /// callback, so the callback sees the HR group already restored.
        /// </summary>
        private void HidePopup(object callback)
        {
            if (complete != null)
            {
                Hide();
                complete();
                complete = null;

                // Scene clean-up runs only when loadControls is set: it removes the HR scene group
                // and re-enables joystick direction before the mode-specific steps.
                if (loadControls)
                {
                    InteractiveManager.instance.RemoveSceneGroup(InteractiveManager.GROUP_HR);
                    InteractiveManager.instance.EnableJoyStickDirection();

                    if (GameData.GameType.ModeType == GameModeType.StoryMode) //homerun storymode - used for story mode "break up" after challenge results; FU can be loaded
                    {
                        // The cast yields null when the current game manager is not a
                        // HommerunStoryline, and the check is then skipped.
                        Core.StoryLines.HommerunStoryline gameManager = Core.StoryLines.GameManager.Instance as Core.StoryLines.HommerunStoryline;
                        
                        if(gameManager != null)
                        {
                            gameManager.CheckFULoaded(); //will check if FU should be loaded for storymode cutscenes
                        }
                    }

                    if (GameData.GameType.ModeType != GameModeType.StoryMode) //not homerun storymode; must be prequel or challenge; unload FUs since match done
                    {
                        // Outside story mode, the face-loaded flag is cleared and fusion is
                        // disabled on each player-shot object present in the map. Missing keys or
                        // an empty map are skipped.
                        GameContext.Instance.HasSelectedPlayersFaceLoaded = false;
                        
                        SharedSceneObject object1, object2;

                        if (GameContext.Instance.playerShot_JointTag != null && GameContext.Instance.playerShot_JointTag.Count > 0)
                        {
                            if (GameContext.Instance.playerShot_JointTag.TryGetValue(Core.PlayerShotBehaviour.PlayerShot1, out object1))
                            {
                                object1.DisableFusion();
                            }
                            if (GameContext.Instance.playerShot_JointTag.TryGetValue(Core.PlayerShotBehaviour.PlayerShot2, out object2))
                            {
                                object2.DisableFusion();
                            }
                        }
                    }

                }
            }
        }
    }
}
