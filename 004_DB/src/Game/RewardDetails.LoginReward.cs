using System;

namespace Game
{
    public partial class RewardDetails
    {
        /// <summary>The saved login reward under the names DailyReward and DailyLoginManagerComponent use.</summary>
        public partial class LoginReward
        {
            /// <summary>An empty reward, filled field by field (DailyLoginManagerComponent saving its rewards).</summary>
            public LoginReward()
            {
            }

            /// <summary>The reward type reward_id names (None for an id that names no type).</summary>
            [Newtonsoft.Json.JsonIgnore, Ixtarex.Templates.TemplateIgnore] // a view of the saved fields, not saved itself
            public DB.GoalRewardTypes type
            {
                get { return Enum.TryParse(reward_id, out DB.GoalRewardTypes t) ? t : DB.GoalRewardTypes.None; }
                set { reward_id = value.ToString(); }
            }

            /// <summary>Not claimed yet: the reward can be claimed again.</summary>
            [Newtonsoft.Json.JsonIgnore, Ixtarex.Templates.TemplateIgnore] // a view of the saved fields, not saved itself
            public bool claimAgain { get { return !is_claimed; } set { is_claimed = !value; } }

            [Newtonsoft.Json.JsonIgnore, Ixtarex.Templates.TemplateIgnore] // a view of the saved fields, not saved itself
            public bool locked { get { return is_locked; } set { is_locked = value; } }

            [Newtonsoft.Json.JsonIgnore, Ixtarex.Templates.TemplateIgnore] // a view of the saved fields, not saved itself
            public DB.AthleteCustomizationElement.ID customName
            {
                get { return (DB.AthleteCustomizationElement.ID)custom_name; }
                set { custom_name = (int)value; }
            }
        }
    }
}
