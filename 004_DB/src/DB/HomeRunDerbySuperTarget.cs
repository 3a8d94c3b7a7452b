namespace DB;

/// <summary>
/// This table defines the super target indices and spawn position for the home run derby. ShowAfterSwings is zero indexed. Behaviour should be implemented that dictates where and how the super targets spawn.
/// HomeRunDerby_SuperTarget
/// </summary>
public class HomeRunDerbySuperTarget
{
    public enum ID { }
    public ID m_id;
    public int m_index;
    public float m_posX;
    public float m_posY;
    public float m_posZ;
    /// <summary>
    /// Zero-indexed swing count, so 0 refers to the first swing.
    /// </summary>
    public int m_showAfterSwings;
    public int m_points;
    public float m_radius;
}
