/*
 * Runs the welcome, batting and pitching first-time tutorials on one menu. The end of the welcome
 * animation triggers Init, which picks batting or pitching from the editor preferences and stores
 * it in currentPopUpType. That field decides what CompleteFTUE does when Skip or a tutorial's
 * completion event fires. Each completion clears the matching preference; batting and welcome ask
 * MainMenu for the next starting popup, and pitching continues the menu flow. The background is
 * opaque behind the welcome, 0 alpha on Init and 0.59 while a panel is shown.
 */
#region

using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Main;
using UserInterface.Utilities;

#endregion

namespace UserInterface.Menus.FTUE
{

    public partial class FTUEMenu : MenuPlus, IFastAccess
    {
        public WelcomeFTUE welcome;
        public BattingFTUE batting;
        public PitchingFTUE pitching;
        public MovieClip background;
        /// <summary>
        /// Active tutorial stage; it becomes NONE after any completion, and in this code only Init
        /// sets it again.
        /// </summary>
        private MainBridgeComponent.FTUEPopUpType currentPopUpType;

        public FTUEMenu() : base(GameMenu.FTUE)
        {
            // Each panel callback shows that panel and dims the background to 0.59 alpha.
            this.AssignComponent("welcome", delegate ()
            {
                this.welcome.Show();
                this.background.SetAlpha(0.59f);
            });
            this.AssignComponent("batting", delegate ()
            {
                this.batting.Show();
                this.background.SetAlpha(0.59f);
            });
            this.AssignComponent("pitching", delegate ()
            {
                this.pitching.Show();
                this.background.SetAlpha(0.59f);
            });
        }

        public override void SetLanguage()
        {
            this.batting.SetLanguage();
            this.pitching.SetLanguage();
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            // Init runs when the welcome animation reports it has finished.
            this.welcome.OnAnimationFinished += delegate ()
            {
                this.Init(null);
            };
        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            // The welcome panel is shown over an opaque background only while its preference is
            // still set.
            if (this.GlobalData.editorPreferences.ShowWelcomeFTUE)
            {
                this.welcome.Show();
                this.background.SetAlpha(1);
            }
            ServiceLocator.Get<MainController>().SetButtonState(true);
        }

        protected override void ShowComplete(Type previousMenu)
        {
            this.StartListenOnClick = true;
            base.ShowComplete(previousMenu);
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);
        }

        protected override void AddListeners()
        {
            // A second handler on the same event sets alpha 0.59, while Init sets it to 0. The
            // final alpha depends on which handler runs last.
            this.welcome.OnAnimationFinished += delegate ()
            {
                this.background.SetAlpha(0.59f);
            };
            // Batting and pitching share one Skip handler and one completion handler. The stage
            // that ends is chosen by currentPopUpType, not by the panel that raised the event.
            this.batting.btnSkip.Click += this.SkipTutorial;
            this.pitching.btnSkip.Click += this.SkipTutorial;
            this.batting.btnNext.Click += this.NextSlideBatting;
            this.pitching.btnNext.Click += this.NextSlidePitching;
            this.batting.battingTutorial.TutorialCompleted += this.CompleteFTUE;
            this.pitching.pitchingTutorial.TutorialCompleted += this.CompleteFTUE;
            this.TouchTap += this.FTUEMenu_TouchTap;
        }

        protected override void RemoveListeners()
        {
            this.TouchTap -= this.FTUEMenu_TouchTap;
            this.batting.btnSkip.Click -= this.SkipTutorial;
            this.batting.btnNext.Click -= this.NextSlideBatting;
            this.pitching.btnSkip.Click -= this.SkipTutorial;
            this.pitching.btnNext.Click -= this.NextSlidePitching;
            this.batting.battingTutorial.TutorialCompleted -= this.CompleteFTUE;
            this.pitching.pitchingTutorial.TutorialCompleted -= this.CompleteFTUE;
        }

        protected override void SetUpButtonsActions()
        {
        }

        private void SkipTutorial(object obj)
        {
            // Click listening is turned off at once, and CompleteFTUE runs after a 0.1 second
            // timer instead of inside the click handler.
            this.StartListenOnClick = false;
            Timer.Start(0.1f, new Action<Ixtarex.Casper.Utility.ProgressTimer, object>(this.StartSkipTutorial), null);
        }

        private void StartSkipTutorial(ProgressTimer timer, object param)
        {
            this.CompleteFTUE();
        }

        private void NextSlidePitching(object obj)
        {
            this.pitching.pitchingTutorial.NextPage();
        }

        private void NextSlideBatting(object obj)
        {
            this.batting.battingTutorial.NextPage();
        }

        private void CompleteFTUE(object obj)
        {
            this.CompleteFTUE();
        }

        private void CompleteFTUE()
        {
            // Worked path: after Init chose FTUEBatting, completion shows the pitching panel,
            // clears the batting preference and asks MainMenu for the pitcher popup. The type then
            // drops to NONE below.
            switch (this.currentPopUpType)
            {
                case MainBridgeComponent.FTUEPopUpType.FTUEWelcome:
                    this.GlobalData.editorPreferences.SetShowFTUEWelcome(false);
                    base.GetMenu<MainMenu>().ShowBatterStartingPopUp();
                    break;
                case MainBridgeComponent.FTUEPopUpType.FTUEBatting:
                    this.pitching.Show();
                    this.GlobalData.editorPreferences.SetShowFTUEBatting(false);
                    base.GetMenu<MainMenu>().ShowPitcherStartingPopUp();
                    break;
                case MainBridgeComponent.FTUEPopUpType.FTUEPitching:
                    this.GlobalData.editorPreferences.SetShowFTUEPitching(false);
                    // Last stage: click listening stops and the menu manager continues to the next
                    // menu.
                    this.StartListenOnClick = false;
                    MenuManager.ContinueMenu();
                    break;

            }
            // The reset runs after every stage, and also when no case matched. A repeated
            // completion without a new Init therefore does nothing.
            this.currentPopUpType = MainBridgeComponent.FTUEPopUpType.NONE;
        }

        private void Init(object param)
        {
            // The background starts fully transparent for the chosen stage.
            this.background.SetAlpha(0f);
            // Batting takes priority, and pitching is chosen only once batting is done. With
            // neither flag set, the type stays as it was.
            if (this.GlobalData.editorPreferences.ShowFTUEBatting)
            {
                this.currentPopUpType = MainBridgeComponent.FTUEPopUpType.FTUEBatting;
                return;
            }
            if (this.GlobalData.editorPreferences.ShowFTUEPitching)
            {
                this.currentPopUpType = MainBridgeComponent.FTUEPopUpType.FTUEPitching;
            }
        }

        private void ChangeSpecificButton(object obj)
        {
            // Accepts either a TabButton, using its dataIndex, or a boxed int index.
            TabButton button = (obj as TabButton);
            int dataIndex = (obj as int? == null ? button.dataIndex : (int)obj);
            // Only the welcome and batting stages dispatch; pitching and NONE do nothing.
            if (this.currentPopUpType != MainBridgeComponent.FTUEPopUpType.FTUEPitching)
            {
                if (this.currentPopUpType != MainBridgeComponent.FTUEPopUpType.NONE)
                {
                    TutorialType tutorialType = TutorialType.NONE;
                    switch (this.currentPopUpType)
                    {
                        case MainBridgeComponent.FTUEPopUpType.FTUEWelcome:
                            tutorialType = TutorialType.Welcome;
                            break;
                        case MainBridgeComponent.FTUEPopUpType.FTUEBatting:
                            tutorialType = TutorialType.Batting;
                            break;
                    }
                    // Requests the next slide as index plus one; dataIndex 2 asks for slide 3.
                    MenuEventDispatcher.TutorialNextSlide(tutorialType, ++dataIndex);
                }
            }
        }

        private void FTUEMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // The first tap after arriving from home dispatches one career next-slide event, then
            // the flag is cleared.
            if (HasComeFromHome)
            {
                MenuEventDispatcher.TutorialNextSlide(TutorialType.Career);
                HasComeFromHome = false;
            }
        }
    }
}
