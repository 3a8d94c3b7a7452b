/*
 * Drives the monthly quest screen around one MonthlyProgressBar, reading all numbers from the
 * CurrentMonthlyQuests singleton. Show starts the intro animation on the screen, the bar, the
 * three points and the three cards. It then subscribes to each card's GoalClaimed and BackPressed
 * and lays out the cards with SetCards. Hide plays the outro, hides any update-needed notice and
 * removes the same subscriptions. A BackPressed from any card is forwarded as this screen's
 * BackPressed.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Buttons;
using UserInterface.Menus.Shared.Goals;

namespace UserInterface.Menus.Quest
{
    public partial class MonthlyQuest : MovieClip
    {
        public delegate void GoalClaimedDelegate(string name);

        public delegate void BackPressedDelegate();

        public event GoalClaimedDelegate GoalClaimed;

        public event BackPressedDelegate BackPressed;

        public static int PROGRESSBAR_WIDTH = 0;

        public MonthlyProgressBar monthlyProgressBar;

        private MonthlyQuestRewardCard[] m_cards;

        private MonthlyProgressPoint[] m_points;

        private UpdateNeededContainer _updateNeededContainer;

        private string[] m_cardPositions;

        public MonthlyQuest()
        {
        }

        /// <summary>
        /// The list argument is not read; only the bar's progress is refreshed from the singleton.
        /// </summary>
        public void SetList(List<GoalData> other)
        {
            this.monthlyProgressBar.setProgress(CurrentMonthlyQuests.Instance.progress, CurrentMonthlyQuests.Instance.maxProgress);
        }

        /// <summary>
        /// Forwards to all three cards. Each card compares the name with its own entry in
        /// rewardNames, and only the matching card loads the image.
        /// </summary>
        public void SetRewardImageByGoalName(string name, string path)
        {
            this.monthlyProgressBar.rewardCard0.SetRewardImageByGoalName(name, path);
            this.monthlyProgressBar.rewardCard1.SetRewardImageByGoalName(name, path);
            this.monthlyProgressBar.rewardCard2.SetRewardImageByGoalName(name, path);
        }

        public virtual void Show()
        {
            this.gotoAndPlay("animationStart");
            this.monthlyProgressBar.gotoAndPlay("animationStart");
            this.monthlyProgressBar.point0.gotoAndPlay("animationStart");
            this.monthlyProgressBar.point1.gotoAndPlay("animationStart");
            this.monthlyProgressBar.point2.gotoAndPlay("animationStart");

            this.monthlyProgressBar.rewardCard0.gotoAndPlay("animationStart");
            this.monthlyProgressBar.rewardCard1.gotoAndPlay("animationStart");
            this.monthlyProgressBar.rewardCard2.gotoAndPlay("animationStart");

            // Each Show adds one handler per card, so a second Show without a Hide in between
            // would make a card's event run the handler twice.
            this.monthlyProgressBar.rewardCard0.GoalClaimed += this.BtnClaim_TouchTap;
            this.monthlyProgressBar.rewardCard1.GoalClaimed += this.BtnClaim_TouchTap;
            this.monthlyProgressBar.rewardCard2.GoalClaimed += this.BtnClaim_TouchTap;

            this.monthlyProgressBar.rewardCard0.BackPressed += this.MonthlyQuest_BackPressed;
            this.monthlyProgressBar.rewardCard1.BackPressed += this.MonthlyQuest_BackPressed;
            this.monthlyProgressBar.rewardCard2.BackPressed += this.MonthlyQuest_BackPressed;
            this.SetCards();
        }

        public virtual void Hide()
        {
            this.gotoAndPlay("animationEnd");
            this.monthlyProgressBar.gotoAndPlay("animationEnd");
            this.monthlyProgressBar.point0.gotoAndPlay("animationEnd");
            this.monthlyProgressBar.point1.gotoAndPlay("animationEnd");
            this.monthlyProgressBar.point2.gotoAndPlay("animationEnd");
            this.monthlyProgressBar.rewardCard0.gotoAndPlay("animationEnd");
            this.monthlyProgressBar.rewardCard1.gotoAndPlay("animationEnd");
            this.monthlyProgressBar.rewardCard2.gotoAndPlay("animationEnd");

            if (_updateNeededContainer != null)
            {
                _updateNeededContainer.Hide();
            }

            this.monthlyProgressBar.rewardCard0.GoalClaimed -= this.BtnClaim_TouchTap;
            this.monthlyProgressBar.rewardCard1.GoalClaimed -= this.BtnClaim_TouchTap;
            this.monthlyProgressBar.rewardCard2.GoalClaimed -= this.BtnClaim_TouchTap;

            this.monthlyProgressBar.rewardCard0.BackPressed -= this.MonthlyQuest_BackPressed;
            this.monthlyProgressBar.rewardCard1.BackPressed -= this.MonthlyQuest_BackPressed;
            this.monthlyProgressBar.rewardCard2.BackPressed -= this.MonthlyQuest_BackPressed;
        }

        /// <summary>
        /// Reads progress from CurrentMonthlyQuests rather than from p.
        /// </summary>
        [FastAccess(Name = "monthlyQuestSetprogress", Level = -1)]
        public void Setprogress(int p)
        {
            this.monthlyProgressBar.setProgress(CurrentMonthlyQuests.Instance.progress, CurrentMonthlyQuests.Instance.maxProgress);
        }

        /// <summary>
        /// clampedProgress caps progress at maxProgress, and a card is done when clampedProgress
        /// reaches its threshold in pointsForCards. With max 30, thresholds 10/20/30 and progress
        /// 35, the clamp gives 30 and all three cards are done; progress 15 marks only card 0 done.
        /// A card is ready to claim only when its areRewardsReadyToClaimAR entry and arAvailable
        /// are both true. Both arrays need at least three entries.
        /// </summary>
        public void SetCards()
        {
            int maxProgress = CurrentMonthlyQuests.Instance.maxProgress;
            int progress = CurrentMonthlyQuests.Instance.progress;
            int clampedProgress = (progress > maxProgress) ? maxProgress : progress;
            int cardIndex = 0;

            // The bar receives the unclamped progress, so its mask can grow past the full width.
            this.monthlyProgressBar.setProgress(progress, maxProgress);
            // The alignments place card 0 at x 53 ("left"), card 1 at x 160 ("right") and card 2
            // at x 222 ("center").
            this.monthlyProgressBar.setRewardCard(this.monthlyProgressBar.rewardCard0, CurrentMonthlyQuests.Instance.pointsForCards[cardIndex], (clampedProgress >= CurrentMonthlyQuests.Instance.pointsForCards[cardIndex]), (CurrentMonthlyQuests.Instance.areRewardsReadyToClaimAR[cardIndex] && CurrentMonthlyQuests.Instance.arAvailable), "left", cardIndex);

            cardIndex = 1;
            this.monthlyProgressBar.setRewardCard(this.monthlyProgressBar.rewardCard1, CurrentMonthlyQuests.Instance.pointsForCards[cardIndex], (clampedProgress >= CurrentMonthlyQuests.Instance.pointsForCards[cardIndex]), (CurrentMonthlyQuests.Instance.areRewardsReadyToClaimAR[cardIndex] && CurrentMonthlyQuests.Instance.arAvailable), "right", cardIndex);

            cardIndex = 2;
            this.monthlyProgressBar.setRewardCard(this.monthlyProgressBar.rewardCard2, CurrentMonthlyQuests.Instance.pointsForCards[cardIndex], (clampedProgress >= CurrentMonthlyQuests.Instance.pointsForCards[cardIndex]), (CurrentMonthlyQuests.Instance.areRewardsReadyToClaimAR[cardIndex] && CurrentMonthlyQuests.Instance.arAvailable), "center", cardIndex);

            // The update-needed notice appears exactly when arAvailable is false.
            this.ShowUpdateNeeded(!CurrentMonthlyQuests.Instance.arAvailable);
        }

        /// <summary>
        /// Each true call builds a new container and overwrites _updateNeededContainer, so Hide and
        /// a later false call reach only the most recent one. A false call hides the container but
        /// keeps the reference.
        /// </summary>
        public void ShowUpdateNeeded(bool show)
        {
            if(show)
            {
                AppstoreWarningMessage mc = (AppstoreWarningMessage)CacheAssetDataManager.Instance.CreateMovieClip("container_updateNeededContainer", 0);

                _updateNeededContainer = new UpdateNeededContainer(mc);
            }
            else
            {
                if (_updateNeededContainer != null)
                {
                    _updateNeededContainer.Hide();
                }
            }
        }

        private void MonthlyQuest_BackPressed()
        {
            if (this.BackPressed != null)
            {
                this.BackPressed();
            }
        }

        private void BtnClaim_TouchTap(int id)
        {
        }
    }
}
