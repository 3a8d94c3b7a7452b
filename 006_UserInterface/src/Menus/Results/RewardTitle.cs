/*
 * Shows the results title banner. The text is chosen from the player's rank, Start plays the
 * intro, and the anim_end frame script jumps back to loop_anim_start so the end section repeats.
 */
using Ixtarex.Aspects;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Results
{
    public class RewardTitle : MovieClip, IFastAccess
    {
        public MovieClip titleText;
        LocalizedTextBox title;

        public RewardTitle()
        {
            Stop();
            title = new LocalizedTextBox(titleText.GetChildByName("textfield") as Ixtarex.Engine.UI.Flash.Text.Textfield, new Ixtarex.Casper.Text.TextBox.Format()
            {
                WidthAdjustment = Ixtarex.Casper.Text.TextBox.AdjustmentType.ContainText
            });

            AddFrameScript("anim_end", LoopAnimation);
        }

        public void SetTitleFromRank(int playerRank)
        {
            // Rank 1 gives the winner text and ranks above 9 (10 onward) give the well-done text.
            // Every other rank, such as 5 or even 0, gives the top-10 text.
            if (playerRank == 1)
            {
                title.Text = Strings.Menus.ResultsWinner.GetLocalizedString();
            }
            else if (playerRank > 9)
            {
                title.Text = Strings.Menus.ResultsWellDone.GetLocalizedString();
            }
            else
            {
                title.Text = Strings.Menus.ResultsTop10.GetLocalizedString();
            }
        }

        public void SetTitle(DBMeta.BattlePlacementType placement, int playerRank)
        {
            // Only the rank decides the text; placement isn't read.
            SetTitleFromRank(playerRank);
        }

        public void Start()
        {
            GotoAndPlay("anim_start");
        }

        void LoopAnimation(MovieClip movie)
        {
            movie.GotoAndPlay("loop_anim_start");
        }
    }
}
