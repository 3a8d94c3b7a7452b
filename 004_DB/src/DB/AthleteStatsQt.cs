namespace DB;

/// <summary>
/// This table defines a minimum stat to be taken into consideration when the QTE bonuses are calculated for a rookie when simulating a match
/// AthleteStatsQteTable
/// </summary>
public class AthleteStatsQt
{
    public enum ID { }
    public ID m_id;
    public string m_range;
    /// <summary>
    /// Whole-number minimum control stat a rookie must reach for this row's bar scales.
    /// </summary>
    public int m_minControlStat;
    public float m_pitchGoodQteBarScale;
    public float m_pitchPerfectQteBarScale;
}
