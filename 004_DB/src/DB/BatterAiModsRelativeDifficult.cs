namespace DB;

/// <summary>
/// This table defines some modifiers for AI batter performance based on the difficulty.
/// BatterAIModifiersRelativeDifficulty
/// </summary>
public class BatterAiModsRelativeDifficult
{
    public enum ID { }
    public ID m_id;
    /// <summary>
    /// One row per DifficultyLevel; swing increases are split into strike and outside pitches.
    /// </summary>
    public DifficultyLevel m_difficulty;
    public float m_swingProbIncreaseStrike;
    public float m_swingProbIncreaseOutside;
    public float m_hitQualityMod;
}
