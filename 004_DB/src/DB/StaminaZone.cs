namespace DB;

/// <summary>
/// This table defines the ranges of each stamina zone.
///
/// Note: Min will be the max of the previous zone, unless it is the first -  then it will be 0
///
/// Note: Sum of all percentages must add to 1
/// StaminaZone
/// </summary>
public class StaminaZone
{
    public enum ID { }
    public ID m_id;
    public string m_name;
    /// <summary>
    /// Row order matters: a zone starts at the previous upper limit, so limits 0.3 then 0.7 give a
    /// 0.3 to 0.7 zone.
    /// </summary>
    public float m_upperLimitPercent;
    public float m_pitchGoodQteBarScale;
    public float m_pitchPerfectQteBarScale;
    public float m_timeToRunPitchBarMin;
    public float m_timeToRunPitchBarMax;
    public float m_chanceForAIToSubstitutePitcher;
    public float m_chanceForBadAIPitch;
    public float m_chanceForMissAIPitch;
}
