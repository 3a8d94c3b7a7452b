namespace DB;

/// <summary>
/// This table defines global settings relating to online gameplay (PvP or PvAI)
/// GlobalOnlinePVPConfiguration
/// </summary>
public class GlobalOnlineConfi
{
    public int m_pitchActionMaxTime;
    /// <summary>
    /// Separate from GlobalUIConfi.m_pitchActionCountdownTime; changing one does not update the
    /// other.
    /// </summary>
    public int m_pitchActionCountdownTime;
    public int m_pitchQteActionTime;
    /// <summary>
    /// The only float among these timings, so it alone can hold fractions.
    /// </summary>
    public float m_pitchActionBufferTime;
    public int m_substituteTotalTime;
    public int m_substituteCountdownTime;
    public int m_substituteRequestTimeout;
    public int m_establishMatchExpiryTime;
    public int m_concedeRequestExpiryTime;
}
