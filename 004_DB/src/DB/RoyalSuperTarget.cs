namespace DB;

/// <summary>
/// This table defines the super target indices and spawn position for the battle royal. Behaviour should be implemented that dictates where and how the super targets spawn.
/// RoyalSuperTarget
/// </summary>
public class RoyalSuperTarget
{
    public enum ID { }
    public ID m_id;
    /// <summary>
    /// Same layout as the derby super target, but with no field gating it on swings.
    /// </summary>
    public int m_index;
    public float m_posX;
    public float m_posY;
    public float m_posZ;
    public int m_points;
    public float m_radius;
}
