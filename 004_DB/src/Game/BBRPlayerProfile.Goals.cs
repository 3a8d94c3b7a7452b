using System;
using System.Collections.Generic;

namespace Game
{
    public partial class BBRPlayerProfileData
    {
        /// <summary>The goal manager's saved goals.</summary>
        public GoalsData GoalsData = new GoalsData();

        /// <summary>The monthly rewards the player has claimed.</summary>
        public MonthlyRewardsData MonthlyRewardsData = new MonthlyRewardsData();
    }

    /// <summary>The saved goal pools, when they were last updated, the goal points earned and the special goal's cookie.</summary>
    [Serializable]
    public class GoalsData
    {
        public Dictionary<PoolType, GoalsList> Lists = new Dictionary<PoolType, GoalsList>();
        public DateTime? GoalsUpdatedDate;
        public int GoalXP;
        public bool SpecialGoalCookieSet;

        /// <summary>A reloaded save: its pools' timers restart from the date they were last updated.</summary>
        public void LoadGoalsPools(DateTime? updatedDate)
        {
            foreach (GoalsList list in Lists.Values)
                list.SetStartTime(updatedDate.Value);
        }
    }

    /// <summary>The ids of the monthly rewards the player has claimed.</summary>
    [Serializable]
    public class MonthlyRewardsData
    {
        public List<int> ClaimedMonthlyReward = new List<int>();
    }
}
