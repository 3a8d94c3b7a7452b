namespace DB;

/// <summary>
/// This table defines the global timings pertaining to events
/// GlobalEventTimingConfiguration
/// </summary>
public class GlobalEventTiming
{
    /// <summary>
    /// Float timings for close-call commentary and the strike-out moment delay.
    /// </summary>
    public float m_closeCallCommentaryTiming;
    public float m_strikeOutMomentDelay;
}
