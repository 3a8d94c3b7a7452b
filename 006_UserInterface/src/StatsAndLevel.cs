/*
 * Value types for a player's rank and level progress, each with a -1 constant and a computed
 * target that adds the current amount to the amount still missing.
 */
namespace UserInterface
{
    public struct UserRankData
    {
        /// <summary>
        /// The sum below does not test for this value, so 40 points with a stored -1 still to go
        /// yields 39.
        /// </summary>
        public const int FURTHER_PROGRESSION_NOT_POSSIBLE = -1;

        public DB.RankType leagueType;
        public string rankScreenName;
        public string rankScreenNameShort;

        public DB.RankType nextRankType;
        public string nextRankScreenName;
        public string nextRankScreenNameShort;
        public int currentRankPoints;
        public int rankPointsToNextRank;

        /// <summary>
        /// For example, 120 current points plus 30 to go gives 150.
        /// </summary>
        public int RankPointsRequiredForNextRank => this.currentRankPoints + this.rankPointsToNextRank;
    }
    
    public struct UserLevelData
    {
        public const int FURTHER_PROGRESSION_NOT_POSSIBLE = -1;
        
        public int currentLevel;
        public int experienceNeededForCurrentLevel;

        public int currentExperience;
        public int experienceToNextLevel;

        /// <summary>
        /// For example, 900 current experience plus 100 to go gives 1000.
        /// </summary>
        public int ExpRequiredForNextLevel => this.currentExperience + this.experienceToNextLevel;
    }
}
