/*
 * Static helpers that derive displayed and result speed ranges for a pitch from its database row
 * and a rank. Random draws come from one shared Random. The file also declares small holder types
 * for neighbouring progression levels and ranks.
 */
using System;

using DB;

using Ixtarex.Engine;
using Logger = Game.DebugLogger;

namespace Game
{
    public partial class DatabaseUtils
    {
        public const string INVALID_PITCH = "None";

        // The database that DatabaseComponent loaded last (nothing else sets one here).
        private static Database database => Database.Instance;

        private static readonly Random random = new Random();

        /// <summary>
        /// maxDisplaySpeed is a random draw, not a bound. When Min exceeds Max, the lower bound
        /// grows with rank and the upper bound comes from the pitcher config. When Min equals Max,
        /// both are returned unchanged. Otherwise the upper bound is Max plus rank.
        /// </summary>
        public static void GetPitchDisplaySpeedRange(Pitche pitchData, int rank, out int minDisplaySpeed, out int maxDisplaySpeed)
        {
            SpeedRange pitcherConfig = default(SpeedRange);
            float randomSpeed;
            if (pitchData._MinDisplaySpeed > pitchData._MaxDisplaySpeed)
            {
                int minSpeed = pitchData._MinDisplaySpeed;
                database.KnowPitcherConfig((uint)rank, ref pitcherConfig);
                // Multiplying before dividing keeps precision under integer division. With Min 90
                // and rank 50, the result is 90*50/200 = 22, plus 90 = 112.
                minSpeed *= rank;
                minSpeed /= 200;
                minSpeed += pitchData._MinDisplaySpeed;
                // A zero _MaxSpeed from KnowPitcherConfig falls back to the row's Max. With Max 80
                // and minSpeed 112, RandomRange returns 112.
                if (pitcherConfig._MaxSpeed == 0)
                {
                    pitcherConfig._MaxSpeed = pitchData._MaxDisplaySpeed;
                }
                minDisplaySpeed = minSpeed;
                Logger.Info($"Database::GetPitchDisplaySpeedRange interval {minSpeed} to {pitcherConfig._MaxSpeed}");
                randomSpeed = RandomRange(minSpeed, (int)pitcherConfig._MaxSpeed);
            }
            else
            {
                if (pitchData._MinDisplaySpeed == pitchData._MaxDisplaySpeed)
                {
                    Logger.Info($"Database::GetPitchDisplaySpeedRange all = {pitchData._MinDisplaySpeed}");
                    minDisplaySpeed = pitchData._MinDisplaySpeed;
                    maxDisplaySpeed = pitchData._MaxDisplaySpeed;
                    return;
                }
                int maxSpeed = pitchData._MaxDisplaySpeed + rank;
                Logger.Info($"Database::GetPitchDisplaySpeedRange interval {pitchData._MinDisplaySpeed} to { maxSpeed }");
                // With Min 80, Max 90 and rank 5, the draw falls between 80 and 94, because the
                // upper bound is exclusive.
                randomSpeed = RandomRange(pitchData._MinDisplaySpeed, maxSpeed);
                minDisplaySpeed = pitchData._MinDisplaySpeed;
            }
            maxDisplaySpeed = (int)randomSpeed;
        }

        public static void GetPitchResultSpeedRange(Pitche pitchData, int rank, out int minDisplaySpeed, out int maxDisplaySpeed)
        {
            // With legit speed 90 and rank 10, min is 80 and max is 90 + 150/100 = 91.
            minDisplaySpeed = pitchData._LegitSpeed - rank;
            maxDisplaySpeed = pitchData._LegitSpeed + rank * 15 / 100;
            Logger.Info($"Database::GetPitchResultSpeedRange min {minDisplaySpeed}, max  {maxDisplaySpeed} and legit  {pitchData._LegitSpeed} and rank {rank}");
        }

        private static int RandomRange(int min, int max)
        {
            // Random.Next excludes max and throws when min exceeds max, so an empty or inverted
            // range returns min instead.
            return max > min ? random.Next(min, max) : min;
        }

        public struct ProgressionLevelInfo
        {
            public PlayerProgressio previousLevel;
            public PlayerProgressio currentLevel;
            public PlayerProgressio nextLevel;
        }
        public partial class RankInfo
        {
            public Rank previousRank;
            public Rank currentRank;
            public Rank nextRank;
        }
    }
}
