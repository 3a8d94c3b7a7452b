namespace DB;

/// <summary>
/// This table produces global settings for abandoned matches.
/// GlobalAbandonedMatchConfiguration
/// </summary>
public class GlobalAbandonedMatchConfi
{
    /// <summary>
    /// Separate training point rewards for the remaining player and the forfeiting one.
    /// </summary>
    public int m_remainingPlayerTrainingPointsReward;
    public int m_forfeitPlayerTrainingPointsReward;
}
