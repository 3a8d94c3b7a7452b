namespace DB;

/// <summary>
/// This table defines values for bot matchmaking in battle royal matches.
/// RoyalBotsConfiguration
/// </summary>
public class RoyalBotsConfi
{
    public enum ID { }
    public ID m_id;
    public int m_round;
    /// <summary>
    /// Min/max pairs for each round; only the scoring delay bounds are floats.
    /// </summary>
    public int m_roundScoreTargetMin;
    public int m_roundScoreTargetMax;
    public int m_roundScoringStepMin;
    public int m_roundScoringStepMax;
    public float m_roundScoringDelayMin;
    public float m_roundScoringDelayMax;
}
