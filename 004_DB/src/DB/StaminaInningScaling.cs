namespace DB;

/// <summary>
/// This table defines multiplier scales for stamina modifiers that should change on each inning (such as chance of AI to remove their player)
/// StaminaInningScaling
/// </summary>
public class StaminaInningScaling
{
    public enum ID { }
    public ID m_id;
    public int m_inning;
    /// <summary>
    /// One float multiplier per inning, keyed by m_inning.
    /// </summary>
    public float m_scaling;
}
