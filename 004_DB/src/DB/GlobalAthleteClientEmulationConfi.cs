namespace DB;

/// <summary>
/// This table defines global settings that are used to emulate behaviour on clients during a match.
/// GlobalAthleteClientEmulationConfiguration
/// </summary>
public class GlobalAthleteClientEmulationConfi
{
    public float m_dummyBallChaseMaxDist;
    public float m_dummyBallChaseStopRadius;
    public float m_dummyBallChaseWallRadius;
    public float m_dummyBallChaseRandomStopPercentage;
    public float m_runStopReactionChance;
    public float m_returnReactionChance;
    public float m_zeroMoveReactionChance;
    /// <summary>
    /// Min/max percent bounds for return-to-position speed; first base run-through below also comes
    /// as a min/max pair with its own return speed.
    /// </summary>
    public float m_returnToPosSpeedPercentMin;
    public float m_returnToPosSpeedPercentMax;
    public float m_fielderReactionTime;
    public float m_firstBaseRunThroughMin;
    public float m_firstBaseRunThroughMax;
    public float m_firstBaseRunThroughReturnSpeed;
    public float m_runnerTurnCircle;
    public float m_edgeBaseCurveStartOffset;
}
