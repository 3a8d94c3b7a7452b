using Game;

namespace UserInterface.Core
{
    public class GameData
    {
        public static GameData.LogicType Logic { get; set; }

        public class LogicType
        {
            public object SessionKey { get; set; }

            public GameData.LogicType.StatsData Stats { get; set; }

            public class StatsData
            {
                public int GetPercentageAsInt(int wins, int gamesPlayed)
                {
                    return default;
                }

                public UserStatsData GetUserData()
                {
                    return default;
                }
            }
        }
    }
}
