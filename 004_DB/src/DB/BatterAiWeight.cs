namespace DB;

/// <summary>
/// This table defines weight multipliers for each situation to calculate the chance for the batter AI opponent to hit a given pitch. Larger numbers lower the AI's chance to hit. Ensure the weights are all positive numbers, 1 being the least weight. I.E. if Strike Count is 1, and Ball Count is 4, ball count will make the weight larger.
/// </summary>
public class BatterAiWeight
{
    public enum ID { }
    public ID m_id;
    public string m_value;
    /// <summary>
    /// Each field is a multiplier; keep all positive with 1 as the lightest, since larger values
    /// lower the AI's chance to hit.
    /// </summary>
    public float m_strikeCount;
    public float m_ballCount;
    public float m_batterAhead;
    public float m_batterBehind;
    public float m_outs;
    public float m_runnersOnBase;
    public float m_winingMatchScore;
    public float m_loosingMatchScore;
    public float m_eyeAttribute;
    public float m_pitchingAttribute;
    public float m_randomiser;
}
