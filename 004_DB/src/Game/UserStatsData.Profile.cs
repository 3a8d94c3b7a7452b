namespace Game
{
    /// <summary>The totals under the names the profile screen reads them.</summary>
    public partial class UserStatsData
    {
        /// <summary>The best home run score.</summary>
        public int bestHRStat;

        public int wins => gamesWon;
        public int losses => gamesPlayed - gamesWon - gamesDrawn;
        public int hrs => homeRuns;
        public int batterHit => battersHit;
        public int runs => runsScored;
    }
}
