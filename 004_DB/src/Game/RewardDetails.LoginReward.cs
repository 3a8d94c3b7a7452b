using System;

namespace Game
{
    public partial class RewardDetails
    {
        /// <summary>The saved login reward under the names DailyReward reads it by.</summary>
        public partial class LoginReward
        {
            /// <summary>The reward type reward_id names (None for an id that names no type).</summary>
            public DB.GoalRewardTypes type
            {
                get { return Enum.TryParse(reward_id, out DB.GoalRewardTypes t) ? t : DB.GoalRewardTypes.None; }
            }

            /// <summary>Not claimed yet: the reward can be claimed again.</summary>
            public bool claimAgain { get { return !is_claimed; } }

            public bool locked { get { return is_locked; } }

            public DB.AthleteCustomizationElement.ID customName
            {
                get { return (DB.AthleteCustomizationElement.ID)custom_name; }
            }
        }
    }
}
