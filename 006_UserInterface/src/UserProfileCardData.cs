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

        // The names the other version's screens read these values under.
        public string Username => username;
        public string Name => username;
        public int Level => levelData.currentLevel;
        public int XPCurrent => levelData.currentExperience;
        public int XPTotal => levelData.ExpRequiredForNextLevel;
        public string GameLocalId;
        /// <summary>The player's club, whose logo the card shows (null: no club).</summary>
        public PlayerInfoData PlayerInfo;

        public class PlayerInfoData
        {
            public int ClubLogoNo;
        }
    }
}
