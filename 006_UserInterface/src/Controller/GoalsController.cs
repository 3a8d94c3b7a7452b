/*
 * Keeps a goal-set model behind an eagerly created static Instance. The getters read four public
 * int fields, and RewardClaim moves progress up by one without passing maxProgress. The fields are
 * public, so any code may write them directly, and the getters return whatever was written last.
 */
namespace UserInterface.Controller
{
    public class GoalsController
    {
        /// <summary>
        /// Created when the class initialises, so Instance is non-null unless some code sets it to
        /// null.
        /// </summary>
        public static GoalsController Instance { get; set; } = new GoalsController();

        public GoalsController.GoalSetModelData _goalSetModel { get; set; } = new GoalsController.GoalSetModelData();

        public class GoalSetModelData
        {
            /// <summary>The frame of the icon of the reward being claimed.</summary>
            public int GetCurrentRewardIcon()
            {
                return currentRewardIcon;
            }

            public string GetCurrentRewardValue()
            {
                // Formats the int with the current culture; for example, 250 gives "250".
                return currentRewardValue.ToString();
            }

            public int GetPlayerProgressCurrentSetting()
            {
                return progress;
            }

            public int GetPlayerProgressMaxSetting()
            {
                return maxProgress;
            }

            /// <summary>Claims the current reward: the player's progress counts it.</summary>
            public void RewardClaim()
            {
                // The guard caps progress at maxProgress. With progress 4 and maxProgress 5, one
                // claim gives 5 and a second leaves it at 5. A progress already above maxProgress
                // stays unchanged.
                if (progress < maxProgress)
                    progress++;
            }

            public int currentRewardIcon;
            public int currentRewardValue;
            public int progress;
            public int maxProgress;
        }
    }
}
