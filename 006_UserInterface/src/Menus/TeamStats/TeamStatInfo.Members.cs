using UserInterface.Menus.Career;

namespace UserInterface.Menus.TeamStats
{
    partial class TeamStatInfo
    {
        public void AddActionRollOut(TeamFullStatsPanel teamFullStatsPanel, object value1)
        {
        }

        public void AddActionRollOver(TeamFullStatsPanel teamFullStatsPanel, object value1)
        {
        }

        public void SetState(string value0)
        {
        }

        public AthleteCardBaseData Data { get; set; }

        public TeamStatInfo.GameObjectData gameObject { get; set; }

        public class GameObjectData
        {
            public void SetActive(bool value0)
            {
            }
        }
    }
}
