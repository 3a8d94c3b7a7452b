namespace DB;

/// <summary>
/// This table defines the chances the batter AI will swing, relative to the opponent's star count.
/// </summary>
public class BatterAiSwingRelativeToStar
{
    public enum ID { }
    public ID m_id;
    public string m_name;
    /// <summary>
    /// Float reduction applied for the whole-number star count in m_starNumber.
    /// </summary>
    public float m_probReduction;
    public int m_starNumber;
}
