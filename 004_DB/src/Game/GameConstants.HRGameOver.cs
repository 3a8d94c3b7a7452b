namespace Game
{
	public partial class GameConstants
	{
		/// <summary>The home-run results' leaderboard group: the recurring home-runs board.</summary>
		public const string GROUP_HOME_RUN = BBRPlayerProfileData.homeRunsRecurringLeaderboardName;
	}
}
