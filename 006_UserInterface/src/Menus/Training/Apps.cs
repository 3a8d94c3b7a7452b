namespace UserInterface.Menus.Training
{
    public class Apps
    {
        public Apps.DatabaseData Database { get; set; }

        public Apps.PlayerData Player { get; set; }

        public static Apps Safe { get; set; }

        public class DatabaseData
        {
            public object GetAllAthleteStatPointsMax(object currentItemId)
            {
                return default;
            }

            public int GetAthleteAttributeAverageStars(object currentItemId)
            {
                return default;
            }

            public int GetAthleteAttributeCompletedPerks(object currentAthleteID)
            {
                return default;
            }

            public object GetAthleteAttributeTierID(object currentAthleteID)
            {
                return default;
            }

            public int GetAthleteAvgStarsAtRanking(object currentAthleteID, object value1)
            {
                return default;
            }

            public bool GetAthleteHasRisingStarPerk(object currentItemId)
            {
                return default;
            }

            public int GetAthleteRegularAverageStars(object currentAthleteID)
            {
                return default;
            }

            public object GetAthleteStatPointsMax(object currentAthleteID)
            {
                return default;
            }

            public object GetAthleteStatPointsSpent(object currentAthleteID)
            {
                return default;
            }

            public object GetAthleteTeamId(object currentAthleteID)
            {
                return default;
            }

            public object GetNextTierId(object currTier)
            {
                return default;
            }

            public int GetNumAthleteAttributeStatsForPitcherAthlete(object currentAthleteID)
            {
                return default;
            }

            public object GetRisingStarStartTime(object currentAthleteID)
            {
                return default;
            }

            public object GetStatCostsForStars(object value0)
            {
                return default;
            }

            public bool IsAthleteRelevantToGameMode(object currentItemId, object gameMode)
            {
                return default;
            }

            public void SetChangedAthleteAttributeRisingStarProcStartTime(object currentAthleteID, object value1)
            {
            }

            public void SetChangedAthleteAttributeTierID(object currentAthleteID, object value1)
            {
            }
        }

        public class PlayerData
        {
            public object ProgressItems { get; set; }
        }
    }
}
