using System;
using System.Collections.Generic;

namespace Game
{
    public partial class BBRPlayerProfileData
    {
        /// <summary>The month of login rewards the player is in, as DailyLoginManagerComponent saves it.</summary>
        public DailyLoginData dailyLogin = new DailyLoginData();
    }

    /// <summary>The saved state of the login rewards: their month, the next month and day resets, the rewards.</summary>
    [Serializable]
    public class DailyLoginData
    {
        public string month;
        public DateTime resetTime;
        public DateTime resetEveryDayTime;
        public List<RewardDetails.LoginReward> rewardsList = new List<RewardDetails.LoginReward>();
    }

    public partial class RewardDetails
    {
        /// <summary>The login rewards of each month, as the daily-login file lists them.</summary>
        public List<MonthRewards> Rewards;

        [Serializable]
        public class MonthRewards
        {
            public int month;
            public int year;
            public List<LoginReward> rewardsList;
        }
    }
}
