namespace DB;

/// <summary>
/// Defines the point scoring by distance for home runs in derby.
/// HomeRunDerby_ScoringDistance
/// </summary>
public class HomeRunScoringDistance
{
    public enum ID { }
    public ID m_id;
    public int m_scoring;
    /// <summary>
    /// All integers, so distance, step size and points per step are whole units.
    /// </summary>
    public int m_maxDistance;
    public int m_stepSize;
    public int m_pointsPerStep;
}
