namespace DB
{
    /// <summary>The mini-game stats a quest-progress event reports; the goal manager turns each into its goal target.</summary>
    public enum StatTypes
    {
        ChallengeBalls,
        ChallengeCatches,
        Home_Runs
    }
}
