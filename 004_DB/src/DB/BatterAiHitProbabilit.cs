namespace DB;

/// <summary>
/// This table defines several base ranges for the probability of the batter AI opponent hitting the ball. If perfect hit probability is 60, then they'll have a 60% chance to hit the pitch perfectly and a 40% chance likely to be a bad/late hit.
/// </summary>
public class BatterAiHitProbabilit
{
    public enum ID { }
    public ID m_id;
    public string m_value;
    public float m_hitQualityOffset;
    public float m_chanceToHit;
    public float m_goodSwingQualityProbability;
    /// <summary>
    /// Per the table rule, 60 here means a 60% perfect hit and a 40% bad or late hit.
    /// </summary>
    public float m_perfectSwingQualityProbability;
    public float m_badHitProgressRange;
    public float m_goodHitProgressRange;
}
