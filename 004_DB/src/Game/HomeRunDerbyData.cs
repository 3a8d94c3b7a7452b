/*
 * Serializable state for a home run derby and the player's records. It holds current points and
 * streak, home runs hit, remaining time, pitches and swings, high scores and records, and the
 * chosen batter and athlete. It also keeps opponent details taken from a leaderboard entry, a
 * losing streak, and a copy constructor.
 */
using Ixtarex.Engine;
using Ixtarex.Util.Serialization.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Game
{
    [Serializable]
    public class HomeRunDerbyData
    {
        public int points;
        public int streakCount;
        public int homeRunsHit;
        public float timeLeft;
        public int pitchesLeft;
        public int swingsLeft;
        public int highScore;
        public int highScoreBatter;
        public long currentRank;
        public int homeRunsRecord;
        public int streakRecord;
        public int bestHitRecord;
        public DB.Athlete.ID athleteID;
        public int selectedBatter;
        public LeaderBoardEntry opponentScore;
        public int opponentHitter;
        public List<int> highScoreSwingResults;
        /// <summary>
        /// Unsigned, unlike the other counters, so it cannot hold a negative count.
        /// </summary>
        public uint losingStreak;
        public int highScoreForRecurringLB;

        public HomeRunDerbyData()
        {
        }

        public HomeRunDerbyData(HomeRunDerbyData other)
        {
        }

        public void ClearOpponentData()
        {
        }
    }
}
