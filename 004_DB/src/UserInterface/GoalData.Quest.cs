namespace UserInterface
{
    using DB;
    using Game;
    using System.Collections.Generic;

    /// <summary>The goal as the quest screens read it (title, progress, rewards, state).</summary>
    public partial struct GoalData
    {
        public string Title { get { return goalName; } }

        public int ID { get { return id; } }

        public bool IsSpecial { get { return goalType == GoalType.Special; } }

        public bool IsComplete { get { return progressValue >= targetValue; } }

        public bool IsClaimed { get { return isClaimed; } }

        public int CurrentProgress { get { return progressValue; } }

        public int MaxProgress { get { return targetValue; } }

        /// <summary>The regular reward as a type and a quantity.</summary>
        public DailyRewardData Reward { get { return AsReward(regularReward); } }

        /// <summary>The event reward as a type and a quantity.</summary>
        public DailyRewardData EventReward { get { return AsReward(eventReward); } }

        /// <summary>Claimed; else FINISHED once the target is reached, else ACTIVE.</summary>
        public DB.Goal.State goalState
        {
            get { return isClaimed ? DB.Goal.State.CLAIMED : IsComplete ? DB.Goal.State.FINISHED : DB.Goal.State.ACTIVE; }
        }

        /// <summary>The star points the goal gives (regular and event rewards).</summary>
        public int addHardCurrency { get { return Amount(GoalRewardTypes.StarPoints); } }

        /// <summary>The training points the goal gives.</summary>
        public int AddSoftCurrency { get { return Amount(GoalRewardTypes.TrainingPoints); } }

        /// <summary>The goal points the goal gives.</summary>
        public int addCoins { get { return Amount(GoalRewardTypes.GoalPoints); } }

        /// <summary>What the event reward gives.</summary>
        public int AddEventCurrency { get { return eventReward.Value; } }

        private int Amount(GoalRewardTypes type)
        {
            return (regularReward.Key == type ? regularReward.Value : 0) + (eventReward.Key == type ? eventReward.Value : 0);
        }

        private static DailyRewardData AsReward(KeyValuePair<GoalRewardTypes, int> reward)
        {
            return new DailyRewardData { type = reward.Key, quantity = reward.Value };
        }
    }
}
