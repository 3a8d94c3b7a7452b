namespace DB;

/// <summary>
/// This table defines global settings for event logic.
/// GlobalEventConfiguration
/// </summary>
public class GlobalEventConfi
{
    /// <summary>
    /// Both are integers: a threshold and a separate maximum duration.
    /// </summary>
    public int m_eventDurationThreshold;
    public int m_eventMaxDuration;
}
