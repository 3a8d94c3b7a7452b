/*
 * Gathers game state that UI code reads and writes. Most sections sit behind static properties
 * with no initialiser, so each is null until some code assigns it. The instance properties hold
 * per-object amounts and the current goal and event choices. The nested types shape those
 * sections: the session tracks home runs by opposite team, Logic.Stats turns wins into a
 * percentage, and HomeRunTips is a list of text keys with a random pick. The collections inside
 * CurrentGameCheckAchievements and CurrentSession are created with their owners, so they are empty
 * rather than null once a section exists.
 */
using Game;
using UserInterface.Menus.HRGameOver;
using UserInterface.Menus.Quest;

namespace UserInterface.Core
{
    public class GameData
    {
        /// <summary>
        /// The instance amounts start at 0 and are plain ints, so negative or very large values are
        /// stored exactly as given.
        /// </summary>
        public int AddEventCurrency { get; set; }

        public int AddSoftCurrency { get; set; }

        /// <summary>
        /// Static sections like this one are shared by every GameData instance and stay null until
        /// assigned.
        /// </summary>
        public static GameData.AllTimeStatsType AllTimeStats { get; set; }

        public static GameData.CurrentGameCheckAchievementsType CurrentGameCheckAchievements { get; set; }

        public static GameData.CurrentServerAnalyticDatasType CurrentServerAnalyticDatas { get; set; }

        public static GameData.CurrentSessionType CurrentSession { get; set; }

        public static GameData.CurrentUserType CurrentUser { get; set; }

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

        /// <summary>
        /// Its TrophyIDs list is created with the object, so a new section starts with an empty
        /// list rather than null. Ids added twice are kept twice.
        /// </summary>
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

        /// <summary>
        /// The dictionary starts empty. Reading a club index that was never added through the
        /// indexer throws KeyNotFoundException, so lookups of possibly absent indexes need
        /// TryGetValue or ContainsKey.
        /// </summary>
        public class CurrentSessionType
        {
            /// <summary>The home runs hit this session against each opposite team (by its club index).</summary>
            public System.Collections.Generic.Dictionary<int, int> AchievedHomeRunsByOppositeTeam { get; set; } = new System.Collections.Generic.Dictionary<int, int>();

            public int HomeRunPlayer1 { get; set; }

            public int HomeRunTopStreakPlayer1 { get; set; }
        }

        public class CurrentUserType
        {
            public string Name { get; set; }
        }

        /// <summary>The sides of a match, as indexes of the per-participant stats.</summary>
        public enum EParticipants
        {
            /// <summary>
            /// PLAYER1 is the first member, so its value is 0.
            /// </summary>
            PLAYER1,
        }

        public class GameTypeType
        {
            public GameModeType ModeType { get; set; }
        }

        /// <summary>The text keys of the home-run tips (no file names any).</summary>
        public class HomeRunTipsType : System.Collections.Generic.List<string>
        {
            /// <summary>One of the tips at random; null while there are none.</summary>
            public string RandomElement()
            {
                // Passes the list itself to the engine's RandomElement extension, so the pick is
                // made from the tips the list holds at the moment of the call.
                return global::Ixtarex.Engine.EnumerableExtensions.RandomElement(this);
            }
        }

        public class LogicType
        {
            /// <summary>
            /// SessionKey is untyped, so readers must cast it to whatever type was stored.
            /// </summary>
            public object SessionKey { get; set; }

            /// <summary>
            /// Stats has no initialiser, so Logic.Stats is null until set, even when Logic exists.
            /// </summary>
            public GameData.LogicType.StatsData Stats { get; set; }

            public class StatsData
            {
                /// <summary>Wins as a whole percentage of the games (0 with no games).</summary>
                public int GetPercentageAsInt(int wins, int gamesPlayed)
                {
                    // Integer division truncates, so 2 wins in 3 games gives 200 / 3 = 66, not 67.
                    // The zero check avoids a DivideByZeroException, and a negative gamesPlayed
                    // also yields 0. More wins than games goes past 100: 5 wins in 4 games gives
                    // 125. Wins above 21,474,836 make wins * 100 overflow int.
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
            public string HomerunAvatarPath { get; set; }

            public string Picture { get; set; }

            public DB.Club.ID TeamID { get; set; }

            public string TeamName { get; set; }
        }
    }
}
