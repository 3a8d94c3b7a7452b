/*
 * Main-menu panel pairing a goals progression display with a goals button. Show and Hide drive its
 * visibility. Hide plays the hide animation and finishes in CompleteHideAnimation, the same
 * pattern as CareerOptions and TipsButtonContainer.
 */
using Ixtarex.Engine.LocIds;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Goals;
using UserInterface.Menus.Shared.Interactive;


namespace UserInterface.Menus.Main
{
    public partial class GoalsContainer : MovieClip, IFastAccess
    {
        public GoalsProgression goalsProgress;
        public GoalsButton goalsBtn;

        public GoalsContainer()
        {
        }

        public void SetLanguage()
        {            
        }

        public void Show()
        {
        }

        public void Hide()
        {
            // CompleteHideAnimation receives the clip passed to this callback, not a captured
            // reference.
            PlayAnimation(HIDE_ANIMATION, (movie) =>
            {
                CompleteHideAnimation(movie);
            });

        }




        private void CompleteHideAnimation(MovieClip movie)
        {
        }
    }
}
