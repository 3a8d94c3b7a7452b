namespace DB;

/// <summary>
/// This table defines the spawn conditions for Home Run Derby targets.
/// HomeRunDerby_TargetSpawn
/// </summary>
public class HomeRunDerbyTargetSpawn
{
    public enum ID { }
    public ID m_id;
    public int m_index;
    /// <summary>
    /// Swing progress, launch angle deviation and flight progress each come as a min/max pair.
    /// </summary>
    public float m_swingProgressMin;
    public float m_swingProgressMax;
    public float m_launchAngleDeviationMin;
    public float m_launchAngleDeviationMax;
    public float m_flightProgressMin;
    public float m_flightProgressMax;
}
