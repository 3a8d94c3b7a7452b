namespace UserInterface.Menus.Career
{
    partial class UnlockedItems
    {
        public void HideTooltipInstant()
        {
        }

        public void SetData<T1, T2>(string value0, object numStatGroupsCompleted)
        {
        }

        public void SetTooltipPosition(object point2)
        {
        }

        public bool IsTooltipOpen { get; set; }

        public UnlockedItems.TeamAwardsData _teamAwards { get; set; }

        public class TeamAwardsData
        {
            public T SetData<T>(string value0)
            {
                return default;
            }
        }
    }
}
