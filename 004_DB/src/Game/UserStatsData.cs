/*
 * Serializable user statistics: games played, won and drawn; home runs, strikeouts, stolen bases,
 * runs scored and batters hit; and a run of consecutive online match wins. OnlineMatchWon and
 * OnlineMatchLost are the calls for online results.
 */
using System;

namespace Game
{
    [Serializable]
    public partial class UserStatsData
    {
        public int gamesPlayed;
        public int gamesWon;
        public int gamesDrawn;

        public int homeRuns;
        public int strikeouts;
        public int stolenBases;
        public int runsScored;
        public int battersHit;

        public int consecutiveOnlineMatchWins;

        public UserStatsData()
        {
        }
        public UserStatsData(UserStatsData other)
        {
        }

        public void OnlineMatchWon()
        {

        }

        public void OnlineMatchLost()
        {

        }
    }
}
