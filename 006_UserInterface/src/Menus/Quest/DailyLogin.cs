/*
 * Shows a seven-day login reward strip with a single claim button. SetList gives the day slots ids
 * 0 to 6 and day label keys, gathers them into rewardList, then fills each slot's value and icon
 * by position from the CurrentDailyQuests singleton. Show subscribes to the claim button and Hide
 * unsubscribes, and each one fades the clip in or out. A tap claims only when the player's
 * DailyRewardCountDown is 0; a claim raises ButtonPressed with index and then RewardClaimed.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Elements;
using UserInterface.Menus.Shared.Goals;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Quest
{
    public partial class DailyLogin : MovieClip
    {
        public delegate void DailyRewardClaimedDelegate();

        public delegate void DailyRewardInternalDelegate(int id);

        public event DailyRewardClaimedDelegate RewardClaimed;

        public event DailyRewardInternalDelegate ButtonPressed;

        public ItemLoginReward day1;

        public ItemLoginReward day2;

        public ItemLoginReward day3;

        public ItemLoginReward day4;

        public ItemLoginReward day5;

        public ItemLoginReward day6;

        public ItemLoginReward day7;

        public ButtonQuestClaim claimBtn;

        public int index;

        private readonly MovieClip _buttonBg;

        private bool _isReadyToClaim;

        /// <summary>
        /// Starts at CLAIM and Claim moves it to CLAIMING; nothing shown here moves it back.
        /// </summary>
        private ClaimButtonState state = ClaimButtonState.CLAIM;

        private List<ItemLoginReward> rewardList = new List<ItemLoginReward>();

        public DailyLogin()
        {
        }

        /// <summary>
        /// The argument is not read. ButtonPressed fires before RewardClaimed, and the null checks
        /// make a claim with no subscribers a no-op.
        /// </summary>
        private void Claim(object o)
        {
            state = ClaimButtonState.CLAIMING;

            if (this.ButtonPressed != null)
            {
                this.ButtonPressed(this.index);
            }

            if (this.RewardClaimed != null)
            {
                this.RewardClaimed();
            }
        }

        /// <summary>
        /// The button's id is not forwarded; ButtonPressed reports the index field instead. Any
        /// nonzero countdown makes the tap do nothing.
        /// </summary>
        private void BtnClaim_TouchTap(int id)
        {
            if (UI_MGR.m_instance.m_workOffPlayer.DailyRewardCountDown == 0)
            {
                this.Claim(null);
            }
        }

        public bool isReadyToClaim
        {
            set { }
        }

        public void setData()
        {

        }

        /// <summary>
        /// The list argument is not read, because the values come from CurrentDailyQuests.
        /// SetRewardList must run before setRewardImagesAndQuantity, since that method walks
        /// rewardList, which is empty until it is built here.
        /// </summary>
        public void SetList(List<DailyRewardData> other)
        {
            this.day1.id = 0;
            this.day2.id = 1;
            this.day3.id = 2;
            this.day4.id = 3;
            this.day5.id = 4;
            this.day6.id = 5;
            this.day7.id = 6;

            this.day1.setDayText("DAY_0");
            this.day2.setDayText("DAY_1");
            this.day3.setDayText("DAY_2");
            this.day4.setDayText("DAY_3");
            this.day5.setDayText("DAY_4");
            this.day6.setDayText("DAY_5");
            this.day7.setDayText("DAY_6");

            this.SetRewardList();

            this.setRewardImagesAndQuantity();
        }

        /// <summary>
        /// The captured counter i pairs slot k with rewards[k] and then rewardsIconPaths[k], and it
        /// is reset between the two passes. Both arrays need at least seven entries, or indexing
        /// throws.
        /// </summary>
        public void setRewardImagesAndQuantity()
        {

            int i = 0;
            rewardList.ForEach(rewardItem => rewardItem.setRewardValue(CurrentDailyQuests.Instance.rewards[i++]));
            i = 0;
            rewardList.ForEach(rewardItem => rewardItem.setRewardIcon(CurrentDailyQuests.Instance.rewardsIconPaths[i++]));
        }

        /// <summary>
        /// Matches the slot whose id equals the enum's numeric value, so a value of 3 hits day4. If
        /// nothing matches, Find returns null and the setRewardIcon call throws.
        /// </summary>
        public void SetRewardImageByCustomName(DB.AthleteCustomizationElement.ID name, string path)
        {
            this.rewardList.Find(rewardItem => rewardItem.id == (int)name).setRewardIcon(path);
        }

        private void SetRewardList()
        {
            rewardList = new List<ItemLoginReward>() { day1, day2, day3, day4, day5, day6, day7 };
        }

        public void AddListeners()
        {
            // Each Show adds one more subscription, so Show and Hide must be called in pairs or a
            // tap runs the handler more than once.
            claimBtn.TouchTap += this.BtnClaim_TouchTap;
        }

        public void RemoveListeners()
        {
            claimBtn.TouchTap -= this.BtnClaim_TouchTap;
        }

        public virtual void Show()
        {
            this.AddListeners();
            this.setData();

            this.AlphaTween(1f, 98f);
        }

        public virtual void Hide()
        {
            this.RemoveListeners();
            this.AlphaTween(0f, 98f);
        }
    }
}
