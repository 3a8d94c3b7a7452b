/*
 * Career panel of the main menu. It holds the training and strategy buttons, a report tab, a
 * training-points readout and a CareerProgress display. SetData receives the database, the player
 * profile and the team's stage progress. Hide plays the hide animation and finishes in
 * CompleteHideAnimation.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Main
{
    public partial class CareerOptions : MovieClip, IFastAccess
    {
        public SubMenuCareerButton btnTraining;
        public TabButton btnReport;
        public SubMenuCareerButton btnStrategy;
        public TrainingPoints trainingPoints;
        public CareerProgress careerProgress;
        const int MAX_STARS = 10;

        public CareerOptions()
        {
        }

        public void Show()
        {
        }

        public void Hide()
        {
            // The lambda is the animation's callback and hands the clip it receives on to
            // CompleteHideAnimation.
            PlayAnimation(HIDE_ANIMATION, (movie) =>
            {
                CompleteHideAnimation(movie);
            });
        }

        public void SetLanguage()
        {
        }

        public void SetData(DB.Database database, Game.BBRPlayerProfileData playerProfile, MainBridgeComponent.TeamStageProgress currentProgress)
        {
        }

        private void CompleteHideAnimation(MovieClip movie)
        {
        }
    }
}
