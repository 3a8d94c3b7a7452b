namespace UserInterface.Controller
{
    public class GoalsController
    {
        public static GoalsController Instance { get; set; }

        public GoalsController.GoalSetModelData _goalSetModel { get; set; }

        public class GoalSetModelData
        {
            public object GetCurrentRewardIcon()
            {
                return default;
            }

            public string GetCurrentRewardValue()
            {
                return default;
            }

            public object GetPlayerProgressCurrentSetting()
            {
                return default;
            }

            public object GetPlayerProgressMaxSetting()
            {
                return default;
            }

            public void RewardClaim()
            {
            }
        }
    }
}
