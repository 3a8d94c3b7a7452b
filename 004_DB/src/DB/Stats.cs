namespace DB
{
    /// <summary>A participant's season stats in the home-run pro mode: the best home runs and the best streak
    /// reached against each opponent team (indexed by the team's club index).</summary>
    public class Stats
    {
        public int[] ProMode_HomeRunStats;
        public int[] ProMode_HomeRunTopStreakStats;
    }
}
