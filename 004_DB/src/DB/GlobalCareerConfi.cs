namespace DB;

/// <summary>
/// This table defines global settings relating to AI athlete evolution in career mode.
/// GlobalCareerConfiguration
/// </summary>
public class GlobalCareerConfi
{
    public int m_maxTrainingPoints;
    public int m_maxEarnedTeamStars;
    /// <summary>
    /// Athletes and rising stars keep separate stat training point and evolve price multiplier
    /// pairs.
    /// </summary>
    public int m_athleteStatTrainingPoints;
    public int m_athleteEvolvePriceMultiply;
    public int m_risingStarStatTrainingPoints;
    public int m_risingStarEvolvePriceMultiply;
}
