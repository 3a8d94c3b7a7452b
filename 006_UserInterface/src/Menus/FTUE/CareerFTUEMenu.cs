/*
 * Hosts the career tutorial panel and decides where to go once it ends. Skip and the tutorial's
 * completion event both finish it, while Next and the first tap after arriving from home turn a
 * page. Finishing clears the career-tutorial preference and saves before navigating, so the
 * tutorial does not come back. Handlers are attached in AddListeners and detached one by one in
 * RemoveListeners.
 */
#region

using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.PlayerInfo;
using UserInterface.Utilities;

#endregion

namespace UserInterface.Menus.FTUE
{

    public partial class CareerFTUEMenu : MenuPlus, IFastAccess
    {
        public CareerFTUE career;
        public MovieClip background;

        public CareerFTUEMenu() : base(GameMenu.CareerFTUE)
        {
            AssignComponent("career", delegate ()
            {
                career.Show();
                // Dims the background to 0.59 alpha once the career panel is shown.
                background.SetAlpha(0.59f);
            });
        }
        public override void SetLanguage()
        {
            career.SetLanguage();
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            ServiceLocator.Get<MainController>().SetButtonState(true);
        }

        protected override void ShowComplete(Type previousMenu)
        {
            StartListenOnClick = true;
            base.ShowComplete(previousMenu);
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);
        }

        protected override void AddListeners()
        {
            career.btnSkip.Click += SkipTutorial;
            career.btnNext.Click += NextSlideCareer;
            career.careerTutorial.TutorialCompleted += CompleteFTUE;
            TouchTap += FTUEMenu_TouchTap;
        }

        protected override void RemoveListeners()
        {
            TouchTap -= FTUEMenu_TouchTap;
            career.btnSkip.Click -= SkipTutorial;
            career.btnNext.Click -= NextSlideCareer;
            career.careerTutorial.TutorialCompleted -= CompleteFTUE;
        }

        protected override void SetUpButtonsActions()
        {
        }

        private void SkipTutorial(object obj)
        {
            CompleteFTUE();
        }

        private void NextSlideCareer(object obj)
        {
            career.careerTutorial.NextPage();
        }

        private void CompleteFTUE(object obj)
        {
            CompleteFTUE();
        }

        private void CompleteFTUE()
        {
            // The preference is cleared and saved before either branch navigates away, so both
            // exits keep the tutorial from showing again.
            GlobalData.editorPreferences.ShowFTUECareer = false;
            Save.SaveState();
            // If a career profile is already selected, the menu flow simply continues; otherwise
            // the player is sent to pick a team.
            if(Save.careerProfiles.SelectedProfile != null)
            {
                MenuManager.ContinueMenu();
                return;
            }

            MenuManager.ChangeMenuTo(GameMenu.CareerTeamSelectMenu);
        }

        private void ChangeSpecificButton(object obj)
        {
            career.careerTutorial.NextPage();
        }

        private void FTUEMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // HasComeFromHome is cleared after use, so only the first tap after arriving from home
            // turns a page.
            if (HasComeFromHome)
            {
                career.careerTutorial.NextPage();
                HasComeFromHome = false;
            }
        }
    }
}
