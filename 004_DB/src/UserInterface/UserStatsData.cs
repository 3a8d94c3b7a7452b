/*
 * Totals for a user: wins, losses, home runs, strikeouts, stolen bases, batters hit, runs scored,
 * games played and best home run.
 */
namespace UserInterface
{
	public struct UserStatsData
	{
		public int wins;
		public int losses;
		public int homeruns;
		public int strikeouts;
		public int stolenBases;
		public int battersHit;
		public int runsScored;
		public int gamesPlayed;
		public int bestHomeRun;
	}
}
