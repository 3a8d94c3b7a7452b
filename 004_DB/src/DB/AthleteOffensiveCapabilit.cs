/*
 * Stores one row of offensive tuning values as public fields with no logic, identified by an ID
 * whose type is an empty enum.
 */
namespace DB;

/// <summary>
/// Contains all the details that define the offensive capability of a rookie (base) athlete in the simulator
/// AthleteOffensiveCapabilit
/// </summary>
public class AthleteOffensiveCapabilit
{
    /// <summary>
    /// Has no named members, so IDs are integers cast to this type, keeping them apart from other
    /// tables' IDs.
    /// </summary>
    public enum ID { }
    public ID m_id;
    public int m_capabilityRank;
    /// <summary>
    /// Opens a min, average and max triple for release angle; the later steal delay and power
    /// fields are min and max pairs.
    /// </summary>
    public float m_minHitBallReleaseAngle;
    public float m_averageHitBallReleaseAngle;
    public float m_maxHitBallReleaseAngle;
    public float m_minBatterBallHitVelocity;
    public float m_batterBallHitPower;
    public float m_ballThrown;
    public float m_chanceToSwingAtPitchWithEndResultBall;
    public float m_chanceToSwingAtPitchWithEndResultStrike;
    public float m_batterSwingVarience;
    public float m_batterRunDelay;
    public float m_movementSpeed;
    public float m_chanceToInitiateSecondBaseSteal;
    public float m_chanceToInitiateThirdBaseSteal;
    public float m_chanceToInitiateHomeBaseSteal;
    public float m_minStealDelay;
    public float m_maxStealDelay;
    public float m_batterPitchAngleInfluenceMin;
    public float m_batterPitchAngleInfluenceMax;
    public float m_minHitOutsideStrikeZonePower;
    public float m_maxHitOutsideStrikeZonePower;
}
