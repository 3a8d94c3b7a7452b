/*
 * Serializable statistics. PlayerStats wraps one UserStatsData, and StatsData holds plain integer
 * totals grouped as games, batting, pitching and fielding counts.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Util.Quantization.Serializable;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Game
{
    [Serializable]
    public class PlayerStats
    {
        /// <summary>
        /// No initializer is declared, so this is null after the parameterless constructor.
        /// </summary>
        public UserStatsData userStats;

        public PlayerStats()
        {
        }
        public PlayerStats(PlayerStats other)
        {
        }
    }

    [Serializable]
    public class StatsData
    {
        public int gamesPlayed;
        public int gamesStarted;
        public int gamesWon;

        /// <summary>
        /// Batting counts, from at-bats through times caught stealing.
        /// </summary>
        public int atbats;
        public int runs;
        public int hits;
        public int doubleRunsBatted;
        public int tripleRunsBatted;
        public int homeRunsBatted;
        public int runsBattedIn;
        public int walksReceived;
        public int strikeOutsReceived;
        public int stolenBases;
        public int timesCaughtStealing;

        /// <summary>
        /// Pitching counts; inningsPitched is an int, so it holds whole innings only.
        /// </summary>
        public int gamesAppearedAsPitcher;
        public int inningsPitched;
        public int hitsAllowedAsPitcher;
        public int runsAllowedAsPitcher;
        public int shutOutsPerformed;
        public int earnedRunsAllowed;
        public int homeRunsAllowedAsPitcher;
        public int walksProvidedAsPitcher;
        public int strikeOutsCausedAsPitcher;

        /// <summary>
        /// Fielding counts, from innings fielded through double plays.
        /// </summary>
        public int inningsFielded;
        public int caughtBalls;
        public int putOuts;
        public int assists;
        public int errors;
        public int doublePlaysInvolvedIn;
    }
}
