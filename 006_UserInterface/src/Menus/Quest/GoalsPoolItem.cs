/*
 * Draws one goal row: a title, a progress bar, a normal reward, an event reward and a claim
 * button. The constructor caches named children of the reward, eventReward, btnClaim and
 * progressBar clips and hooks the claim tap. Each reward has a plain copy and a stencil copy, and
 * the two are always written together. SetItem pushes a GoalData into all of these. Tapping claim
 * plays the reward animation; when it ends, the row returns to frame 2 and raises GoalClaimed with
 * the id stored by the last SetItem. The isDone, isSpecial and isEventReward setters and
 * setElementsPosition change frames, visibility and layout.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Goals;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Options;

namespace UserInterface.Menus.Quest
{
    public partial class GoalsPoolItem : MovieClip
    {
        public delegate void GoalClaimedDelegate(int id);

        public delegate void BackPressedDelegate();

        public event GoalClaimedDelegate GoalClaimed;

        public event BackPressedDelegate BackPressed;

        /// <summary>
        /// Both widths are static but are assigned in every constructor (980 and 396), so they read
        /// 0 until the first row has been built.
        /// </summary>
        private static int ITEM_WIDTH = 0;

        private static int PROGRESSBAR_WIDTH = 0;

        /// <summary>
        /// Claim uses the same label as a literal string, so a rename must change both places.
        /// </summary>
        protected const string START_REWARD_ANIMATION = "rewardAnimationStart";

        protected const string END_REWARD_ANIMATION = "rewardAnimationEnd";

        public MovieClip background;

        public Textfield titleTf;

        public MovieClip reward;

        public MovieClip eventReward;

        public QuestProgressBar progressBar;

        public ButtonQuestClaim btnClaim;

        public MovieClip buttonAnimation;

        private readonly RewardIcon _rewardIcon;

        private readonly RewardIcon _animatedRewardIcon;

        private readonly MovieClip _rewardValueContainer;

        private readonly MovieClip _animatedRewardValueContainer;

        private readonly Textfield _rewardValue;

        private readonly Textfield _animatedRewardValue;

        private readonly RewardIcon _eventRewardIcon;

        private readonly RewardIcon _eventAnimatedRewardIcon;

        private readonly MovieClip _eventRrewardValueContainer;

        private readonly MovieClip _eventAnimatedRrewardValueContainer;

        private readonly Textfield _eventRrewardValue;

        private readonly Textfield _eventAnimatedRrewardValue;

        private readonly MovieClip _buttonBg;

        private readonly MovieClip _progressBarBg;

        private bool _isSpecial;

        private bool _isEventReward;

        private bool _isDone;

        private int m_id;

        /// <summary>
        /// The body dereferences reward, eventReward, btnClaim and progressBar, so these must
        /// already be set when it runs.
        /// </summary>
        public GoalsPoolItem()
        {
            ITEM_WIDTH = 980;
            PROGRESSBAR_WIDTH = 396;

            _rewardIcon = (RewardIcon)reward.getChildByName("icon");
            _animatedRewardIcon = (RewardIcon)reward.getChildByName("icon_stencil");
            _rewardValueContainer = (MovieClip)reward.getChildByName("container");
            _animatedRewardValueContainer = (MovieClip)reward.getChildByName("container_stencil");
            _rewardValue = (Textfield)_rewardValueContainer.getChildByName("value");
            _animatedRewardValue = (Textfield)_animatedRewardValueContainer.getChildByName("value");

            _eventRewardIcon = (RewardIcon)eventReward.getChildByName("icon");
            _eventAnimatedRewardIcon = (RewardIcon)eventReward.getChildByName("icon_stencil");
            _eventRrewardValueContainer = (MovieClip)eventReward.getChildByName("container");
            _eventAnimatedRrewardValueContainer = (MovieClip)eventReward.getChildByName("container_stencil");
            _eventRrewardValue = (Textfield)_eventRrewardValueContainer.getChildByName("value");
            _eventAnimatedRrewardValue = (Textfield)_eventAnimatedRrewardValueContainer.getChildByName("value");

            _buttonBg = (MovieClip)btnClaim.getChildByName("bg");
            _progressBarBg = (MovieClip)progressBar.getChildByName("background");

            btnClaim.TouchTap += this.Claim;
            // Frame 2 is the resting frame, and OnRewardAnimationEnd returns to it.
            gotoAndStop(2);
        }

        /// <summary>
        /// Order matters here. isSpecial reads _isDone before isDone is assigned, so it sees the
        /// value left by the previous call, which is false on a fresh row. isDone then sets
        /// _buttonBg to frame 1 or 2, and that is the frame that remains.
        /// </summary>
        public void SetItem(GoalData data)
        {
            setTitle(data.Title);
            // Passing false shows the normal containers and hides the event ones. For special
            // goals, the two calls below then show the event containers again whenever the event
            // quantity is greater than 0.
            SetItemRewards(data, false);
            if (data.IsSpecial)
            {
                setEventRewardIcon(RewardConstants.getRewardIconPath(data.EventReward.type));
                setEventRewardValue(data.EventReward.quantity);
            }
            m_id = data.ID;
            isSpecial = data.IsSpecial;
            isDone = data.IsComplete;
            btnClaim.ShowSlash(data.IsClaimed);
            btnClaim.GoalID = data.ID;
            // Fills the bar before its completed and claimed flags are applied.
            progressBar.setProgress(data.CurrentProgress, data.MaxProgress);
            progressBar.isCompleted = _isDone;
            progressBar.isClaimed = data.IsClaimed;
        }

        private void Claim(object o)
        {
            // Plays from the reward animation label and calls OnRewardAnimationEnd when it
            // finishes; the argument is not read.
            this.gotoAndPlay("rewardAnimationStart", this.OnRewardAnimationEnd);
        }

        private void ContinueGame(object obj)
        {
            if (this.BackPressed != null)
            {
                this.BackPressed();
            }
        }

        /// <summary>
        /// Reads both data.Reward and data.EventReward on every call, so both must be non-null even
        /// when isEvent is false. Values are written without a sign here, so a quantity of 50 shows
        /// "50", while setRewardValue(50) shows "+50".
        /// </summary>
        public void SetItemRewards(GoalData data, bool isEvent)
        {
            _rewardIcon.setIcon(RewardConstants.getRewardIconPath(data.Reward.type));
            _rewardValue.text = data.Reward.quantity.ToString();
            _animatedRewardIcon.setIcon(RewardConstants.getRewardIconPath(data.Reward.type));
            _animatedRewardValue.text = data.Reward.quantity.ToString();

            _eventRewardIcon.setIcon(RewardConstants.getRewardIconPath(data.EventReward.type));
            _eventRrewardValue.text = data.EventReward.quantity.ToString();
            _eventAnimatedRewardIcon.setIcon(RewardConstants.getRewardIconPath(data.EventReward.type));
            _eventAnimatedRrewardValue.text = data.EventReward.quantity.ToString();

            _rewardValueContainer.visible = !isEvent;
            _animatedRewardValueContainer.visible = !isEvent;

            _eventRrewardValueContainer.visible = isEvent;
            _eventAnimatedRrewardValueContainer.visible = isEvent;
        }

        /// <summary>
        /// Returns to the resting frame before raising GoalClaimed with m_id.
        /// </summary>
        private void OnRewardAnimationEnd(MovieClip movie)
        {
            this.gotoAndStop(2);

            if (this.GoalClaimed != null)
            {
                this.GoalClaimed(m_id);
            }
        }

        /// <summary>
        /// true puts the background and button background on frame 2 and gives the button its claim
        /// look; false uses frame 1 and the no-claim look.
        /// </summary>
        public bool isDone
        {
            set
            {
                if (value)
                {
                    background.gotoAndStop(2, 0);
                    btnClaim.ItemClaim();
                    this._buttonBg.gotoAndStop(2);
                }
                else
                {
                    background.gotoAndStop(1, 0);
                    btnClaim.ItemNoClaim();
                    this._buttonBg.gotoAndStop(1);
                }
                this._isDone = value;
            }
        }

        /// <summary>
        /// The button background changes only while the row is not done: frame 3 for special, frame
        /// 2 otherwise. The layout after that is applied for both true and false. It hides the
        /// background and centres the claim button on x 629: a 200-wide button gets x = 629 - 100 =
        /// 529.
        /// </summary>
        public bool isSpecial
        {
            set
            {
                if (!_isDone)
                {
                    if (value)
                    {
                        this._buttonBg.gotoAndStop(3);
                    }
                    else
                    {
                        this._buttonBg.gotoAndStop(2);
                    }
                }

                btnClaim.buttonClaimed.visible = _isDone;
                background.visible = false;
                titleTf.width = 435;
                btnClaim.x = 629 - btnClaim.width * 0.5f;
                btnClaim.y = 70;
                progressBar.ScaleY(1.2f);
                progressBar.x = 6.5f;
                progressBar.y = -22f;

                _progressBarBg.width = PROGRESSBAR_WIDTH;

                reward.x = 250f;
                // Places the reward 70 below the bottom of the bar background.
                reward.y = progressBar.y + _progressBarBg.height + 70;

                titleTf.autoSize = "width";
                titleTf.x = progressBar.x;
                // Centres the title vertically 20 above the bar. For example, a bar y of 0, bar
                // height 30 and title height 40 give 0 - 15 - 20 - 20 = -55.
                titleTf.y = this._progressBarBg.y - this._progressBarBg.height * 0.5f - titleTf.height * 0.5f - 20;

                this._isSpecial = value;
            }
        }

        /// <summary>
        /// true hides the whole normal reward clip and shows the event parts. The event containers
        /// are shown here whatever the quantity, which overrides the greater-than-0 rule in
        /// setEventRewardValue.
        /// </summary>
        public bool isEventReward
        {
            set
            {
                this.reward.visible = !value;
                this._eventRrewardValueContainer.visible = value;
                this._eventAnimatedRrewardValueContainer.visible = value;
                this._eventRewardIcon.visible = value;
                this._eventAnimatedRewardIcon.visible = value;
            }
        }

        public void setTitle(string value)
        {
            this.titleTf.text = GameInfo.ConvertToUpperCase(LocalizedText.Get(value));
        }

        [FastAccess(Name = "rangSetRewardIcon0", Level = -1)]
        public void setRewardIcon(string value)
        {
            this._rewardIcon.setIcon(value);
            this._animatedRewardIcon.setIcon(value);
        }

        [FastAccess(Name = "rangSetRewardValue1", Level = -1)]
        public void setRewardValue(int value)
        {
            // A value of 0 or less hides both containers, but the text is still written, so 0
            // gives "+0".
            this._rewardValueContainer.visible = value > 0;
            this._animatedRewardValueContainer.visible = value > 0;

            this._rewardValue.text = this._animatedRewardValue.text = "+" + value;
        }

        [FastAccess(Name = "rangSetEventRewardIcon2", Level = -1)]
        public void setEventRewardIcon(string value)
        {
            this._eventRewardIcon.setIcon(value);
            this._eventAnimatedRewardIcon.setIcon(value);
        }

        [FastAccess(Name = "rangSetEventRewardValue3", Level = -1)]
        public void setEventRewardValue(int value)
        {
            // Uses the same greater-than-0 visibility rule and "+" prefix as setRewardValue, here
            // for the event copies.
            this._eventRrewardValueContainer.visible = value > 0;
            this._eventAnimatedRrewardValueContainer.visible = value > 0;

            this._eventRrewardValue.text = this._eventAnimatedRrewardValue.text = "+" + value;
        }

        /// <summary>
        /// Only layouts 1 and 2 are handled; any other number leaves the positions unchanged.
        /// </summary>
        public void setElementsPosition(int elementNumber)
        {
            switch (elementNumber)
            {
                // Layout 1 places the bar at y 60 with the reward and event reward directly under
                // it, and the title at the bar's left edge.
                case 1:
                    this.progressBar.x = 6.5f;
                    this.progressBar.y = 60f;

                    this._progressBarBg.width = PROGRESSBAR_WIDTH;

                    this.reward.x = 250f;
                    this.reward.y = this.progressBar.y + this._progressBarBg.height;

                    this.titleTf.autoSize = "width";
                    this.titleTf.x = this.progressBar.x;
                    this.titleTf.y = this._progressBarBg.y - this._progressBarBg.height * 0.5f - this.titleTf.height * 0.5f - 20;

                    this.eventReward.x = 250f;
                    this.eventReward.y = this.progressBar.y + this._progressBarBg.height;
                    break;

                // Layout 2 lifts the bar to y -21, sets the reward 35 lower than the event reward,
                // and centres the title at x 0.
                case 2:
                    this.progressBar.x = 6.5f;
                    this.progressBar.y = -21f;

                    this._progressBarBg.width = PROGRESSBAR_WIDTH;

                    this.reward.x = 248.5f;
                    this.reward.y = this.progressBar.y + this._progressBarBg.height + 35;

                    this.titleTf.autoSize = "center";
                    this.titleTf.x = 0;
                    this.titleTf.y = this._progressBarBg.y - this._progressBarBg.height * 0.5f - this.titleTf.height * 0.5f - 18;

                    this.eventReward.x = 248.5f;
                    this.eventReward.y = this.progressBar.y + this._progressBarBg.height;

                    // Right-aligns the claim button inside the 980-wide row. A 160-wide button
                    // background gives 980 - (160 + 40) = 780.
                    this.btnClaim.x = ITEM_WIDTH - (this._buttonBg.width + 40);
                    break;
            }
        }
    }
}
