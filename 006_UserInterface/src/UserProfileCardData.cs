namespace UserInterface
{
    /// <summary>
    /// Assigning leagueData or levelData copies the struct, so later edits to the source don't
    /// appear here.
    /// </summary>
    public class UserProfileCardData
    {
        public string username;
        public int teamId;
        public UserRankData leagueData;
        public UserLevelData levelData;
        public int trainingPoints;
        // What the other version's profile card shows (the avatar, the level card and its stars).
        public string teamName;
        public string avatarPath;
        public int CurrentStarCount;

        public int currentLevel => levelData.currentLevel;
    }
}
