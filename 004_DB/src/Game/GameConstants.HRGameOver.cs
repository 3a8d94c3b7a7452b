namespace Game
{
	public partial class GameConstants
	{
		/// <summary>The home-run results' leaderboard group: the recurring home-runs board.</summary>
		public const string GROUP_HOME_RUN = BBRPlayerProfileData.homeRunsRecurringLeaderboardName;
		public const string HOME_RUN_TROPHY_ID = "HOME_RUN";
		/// <summary>The crowd rows behind the results (no file gives a count: none).</summary>
		public const int CROWD_BG_ROWS_COUNT_RESULTS = 0;
	}
}
