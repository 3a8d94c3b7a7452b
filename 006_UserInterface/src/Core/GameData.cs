using Game;
using UserInterface.Menus.HRGameOver;
using UserInterface.Menus.Quest;

namespace UserInterface.Core
{
    public class GameData
    {
        public int AddEventCurrency { get; set; }

        public int AddSoftCurrency { get; set; }

        public static GameData.AllTimeStatsType AllTimeStats { get; set; }

        public static GameData.CurrentGameCheckAchievementsType CurrentGameCheckAchievements { get; set; }

        public static GameData.CurrentServerAnalyticDatasType CurrentServerAnalyticDatas { get; set; }

        public static GameData.CurrentSessionType CurrentSession { get; set; }

        public static GameData.CurrentUserType CurrentUser { get; set; }

        public static GameData.EParticipantsType EParticipants { get; set; }

        public static GameData.GameTypeType GameType { get; set; }

        public static GameData.HomeRunTipsType HomeRunTips { get; set; }

        public static GameData.LogicType Logic { get; set; }

        public static GameData.RankInfoType RankInfo { get; set; }

        public static GameData.Team2Type Team2 { get; set; }

        public int addCoins { get; set; }

        public int addHardCurrency { get; set; }

        public CalendarEvents.EventGoalTypes currentEventType { get; set; }

        /// <summary>What the goals container shows (event, promotion...).</summary>
        public UserInterface.Menus.Shared.Goals.EventContainerMode containerType { get; set; }

        public GoalCatalogIndex currentGoalToShow { get; set; }

        public class AllTimeStatsType
        {
            public int HomeRunPlayer1 { get; set; }
        }

        public class CurrentGameCheckAchievementsType
        {
            /// <summary>The trophies the game just played earned (ids).</summary>
            public System.Collections.Generic.List<string> TrophyIDs { get; set; } = new System.Collections.Generic.List<string>();
        }

        public class CurrentServerAnalyticDatasType
        {
            public void SaveValuesInCache()
            {
            }

            public void SetValue(ProAnalyticsDataProperties rEMATCH, bool value1)
            {
            }
        }

        public class CurrentSessionType
        {
            public object AchievedHomeRunsByOppositeTeam { get; set; }

            public int HomeRunPlayer1 { get; set; }

            public int HomeRunTopStreakPlayer1 { get; set; }
        }

        public class CurrentUserType
        {
            public string Name { get; set; }
        }

        public class EParticipantsType
        {
            public object PLAYER1 { get; set; }
        }

        public class GameTypeType
        {
            public GameModeType ModeType { get; set; }
        }

        public class HomeRunTipsType
        {
            public string RandomElement()
            {
                return default;
            }
        }

        public class LogicType
        {
            public object SessionKey { get; set; }

            public GameData.LogicType.StatsData Stats { get; set; }

            public class StatsData
            {
                /// <summary>Wins as a whole percentage of the games (0 with no games).</summary>
                public int GetPercentageAsInt(int wins, int gamesPlayed)
                {
                    return gamesPlayed > 0 ? wins * 100 / gamesPlayed : 0;
                }

                public global::Game.UserStatsData GetUserData()
                {
                    return default;
                }
            }
        }

        public class RankInfoType
        {
            public bool ShowPopup { get; set; }
        }

        public class Team2Type
        {
            public object HomerunAvatarPath { get; set; }

            public object Picture { get; set; }

            public object TeamID { get; set; }

            public string TeamName { get; set; }
        }
    }
}
