/*
 * Reads and writes three recurring leaderboard scores by the board's name, so callers can address
 * a score through a string key.
 */
using System;

namespace Game
{
    // The recurring leaderboard scores by board name: the home-run results menu sets the home-run
    // one, and its leaderboard group reads it back.
    public partial class BBRPlayerProfileData
    {
        /// <summary>
        /// Equals the home-run board's name, so passing it to either method reaches
        /// homeRunsRecurringScore.
        /// </summary>
        public const string HOME_RUN_KEY = homeRunsRecurringLeaderboardName;

        public void SetFieldValue(string key, int value)
        {
            switch (key)
            {
                case homeRunsRecurringLeaderboardName: homeRunsRecurringScore = value; break;
                case winsRecurringLeaderboardName: winsRecurringScore = value; break;
                case ballisticBashRecurringLeaderboardName: ballisticBashRecurringScore = value; break;
                // Any other key, null included, throws instead of being ignored, and the getter
                // does the same.
                default: throw new ArgumentOutOfRangeException(nameof(key), key, "no such profile field");
            }
        }

        public int GetFieldValue(string key)
        {
            switch (key)
            {
                case homeRunsRecurringLeaderboardName: return homeRunsRecurringScore;
                case winsRecurringLeaderboardName: return winsRecurringScore;
                case ballisticBashRecurringLeaderboardName: return ballisticBashRecurringScore;
                default: throw new ArgumentOutOfRangeException(nameof(key), key, "no such profile field");
            }
        }
    }
}
