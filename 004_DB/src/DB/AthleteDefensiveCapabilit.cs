/*
 * Stores one row of defensive tuning values as public fields with no logic, identified by an ID
 * whose type is an empty enum.
 */
namespace DB;

/// <summary>
/// Contains all the details that define the defensive capability of a rookie (base) athlete in the simulator
/// AthleteDefensiveCapabilit
/// </summary>
public class AthleteDefensiveCapabilit
{
    /// <summary>
    /// Declares no named members, so an ID is any integer cast to this type, which keeps rows
    /// distinct from other tables' ID types.
    /// </summary>
    public enum ID { }
    public ID m_id;
    public int m_capabilityRank;
    public float m_fielderSpeed;
    public float m_infieldReactionTime;
    public float m_outfieldReactionTime;
    public float m_buntReactionTime;
    /// <summary>
    /// Forms a lower and upper bound pair with m_maxThrowError, as the steal reaction and turn
    /// penalty fields below also do.
    /// </summary>
    public float m_minThrowError;
    public float m_maxThrowError;
    public float m_flyBallCatchChance;
    public float m_thrownBallCatchChance;
    public float m_reflexCatchChance;
    public float m_pitchDurationScalar;
    public float m_pitchSpeedJitter;
    public float m_pitchingDeviation;
    public float m_pitchingTargetZoneScale;
    public float m_chanceAsPitcherToRespondToSecondBaseSteal;
    public float m_chanceAsPitcherToRespondToThirdBaseSteal;
    public float m_chanceAsPitcherToRespondToHomeBaseSteal;
    public float m_minStealReactionTime;
    public float m_maxStealReactionTime;
    public float m_full180DegreeTurnMinTimePenalty;
    public float m_full180DegreeTurnMaxTimePenalty;
    /// <summary>
    /// Unsigned, so a stored stamina maximum cannot be negative, unlike the float fields around it.
    /// </summary>
    public uint m_maxStamina;
    public float m_pitchGoodQualityBarScale;
    public float m_pitchPerfectQualityBarScale;
    public float m_catcherStealReactionTime;
}
