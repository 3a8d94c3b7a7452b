/*
 * Draws the monthly progress track: a progress text, a green bar revealed by a mask, three points
 * and three reward cards. setRewardCard and setPoint only pass values into a card or point through
 * their setters. setProgress sizes the mask against a fixed full width of 230.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Options;

namespace UserInterface.Menus.Quest
{
    public class MonthlyProgressBar : MovieClip
    {
        public RewardIcon rewardIcon;

        public Textfield progressTf;

        public MovieClip progressBar;

        public MonthlyProgressPoint point0;

        public MonthlyProgressPoint point1;

        public MonthlyProgressPoint point2;

        public MonthlyQuestRewardCard rewardCard0;

        public MonthlyQuestRewardCard rewardCard1;

        public MonthlyQuestRewardCard rewardCard2;

        private int maxProgress;

        private readonly MovieClip _progressBarMask;

        public MonthlyProgressBar()
        {
            // The mask is a child of progressBar, so progressBar must be set before this runs.
            _progressBarMask = (MovieClip)progressBar.getChildByName("greenBarMask");
        }

        /// <summary>
        /// isReadyToClaim is set before isDone because the card's isDone setter reads the ready
        /// flag to pick its claim or no-claim look.
        /// </summary>
        public void setRewardCard(MonthlyQuestRewardCard _card, int _position, bool _isDone = false, bool _isReadyToClaim = false, string _align = "center", int index = 0)
        {
            _card.cardPosition = _position;
            _card.isReadyToClaim = _isReadyToClaim;
            _card.isDone = _isDone;
            _card.alighPosition = _align;
            _card.index = index;
        }

        public void setPoint(MonthlyProgressPoint _point, int _pointValue, int _pointPosition, bool _isActive = false, bool _isDone = false)
        {
            _point.pointValue = _pointValue;
            _point.pointPosition = _pointPosition;
            _point.isActive = _isActive;
            _point.isDone = _isDone;
        }

        [FastAccess(Name = "monthlyProgressSetRewardIcon3", Level = -1)]
        public void setRewardIcon(string _rewardIcon)
        {
            this.rewardIcon.setIcon(_rewardIcon);
        }

        [FastAccess(Name = "monthly", Level = -1)]
        public void setProgress(int currentProgress, int maxProgress)
        {
            // The "current/max" string is passed through LocalizedText.Get as a key before it is
            // shown.
            this.progressTf.text = GameInfo.ConvertToUpperCase(LocalizedText.Get(currentProgress + "/" + maxProgress));
            // The mask width scales with progress, so 15 of 30 gives 230 × 0.5 = 115. Progress
            // above max makes the mask wider than 230. A max of 0 divides by zero in float, so the
            // width is not meaningful.
            this._progressBarMask.width = (int)(230f * ((float)currentProgress / (float)maxProgress));
        }

        /// <summary>
        /// setProgress takes its own maxProgress argument, so a value stored here does not change
        /// the bar.
        /// </summary>
        public void SetMaxProgress(int p)
        {
            this.maxProgress = p;
        }
    }
}
