/*
 * Holds the live scoreboard (count, scores, inning and whether it is the top half). A separate
 * struct holds the fixed parts: club logo frames, short names and team colors.
 */
namespace UserInterface
{
	public struct ScoreboardData
	{
		public int balls;
		public int strikes;
		public int outs;
		public int homeScore;
		public int awayScore;
		public int inningCount;
		public bool isTopInning;
	}

	public struct ScoreboardFixedData
	{
		public string homeClubLogoFrame;
		public string awayClubLogoFrame;
		public string homeShortTeamName;
		public string awayShortTeamName;
        public uint homeTeamColor;
        public uint awayTeamColor;
	}
}
