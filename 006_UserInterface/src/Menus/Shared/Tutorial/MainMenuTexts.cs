/*
 * Groups the main menu help texts: title and subtitle fields, four HelpMainMenuButton entries and
 * one team report button. All are public and set up through SetLanguage.
 */
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class MainMenuTexts : MovieClip
    {
        public Textfield title;
        public Textfield subTitle;
        public HelpMainMenuButton onlineButton;
        public HelpMainMenuButton aiButton;
        public HelpMainMenuButton trainingButton;
        public HelpMainMenuButton strategyButton;
        /// <summary>
        /// This field uses a different type from the other four buttons, so it lacks the Width
        /// override they share.
        /// </summary>
        public HelpMainMenuTeamReportButton teamReportButton;

        public void SetLanguage()
        {
        }
    }
}
