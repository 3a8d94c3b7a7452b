namespace DB;

/// <summary>
/// This table defines each hit window quadrant in order, the percentage spacing of it within the hit window, the name and every dimension of the hit window quadrant. The animation speed establishes the time it will take for the quadrants to sweep across the hit window during a swing. The middle window is calculated as all remaining space in the hit window.
/// HitWindowQuadrant
/// </summary>
public class HitWindowQuadrant
{
    public enum ID { }
    public ID m_id;
    public string m_name;
    /// <summary>
    /// The middle window takes the rest: listed quadrants of 20 and 30 on a 0-100 scale leave 50.
    /// </summary>
    public float m_percentSize;
    public int m_order;
    public float m_animationSpeed;
}
