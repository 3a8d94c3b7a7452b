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
    }
}
