namespace DB;

/// <summary>
/// This table defines several global settings that control AI and Athlete logic client side.
/// GlobalAIAthleteConfiguration
/// </summary>
public class GlobalAIAthleteConfi
{
    /// <summary>
    /// Unsigned rank bounds, separate from GlobalDBValidationConfi's own m_minStatRank and
    /// m_maxStatRank; changing one pair leaves the other as is.
    /// </summary>
    public uint m_minStatRank;
    public uint m_maxStatRank;
    public float m_maxVerticalThrowVelocity;
    public float m_closeInterceptionTimeThreshold;
    public float m_closeInterceptionInFrontFactor;
    public float m_waitTimeForPitcherReturn;
    public float m_obviousFoulTime;
    public float m_jogSpeed;
    public float m_tossSpeed;
    public float m_useTossDistance;
    public float m_leadOffDistance;
    public float m_minCutDistanceFromPlate;
    public float m_minCutFieldDepth;
    public float m_useCutAtFieldDepth;
    public float m_stealDelay;
    public float m_firstBaseTagupHoldProgress;
}
