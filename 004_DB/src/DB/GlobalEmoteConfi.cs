namespace DB;

/// <summary>
/// This table defines global settings relating to emote UI usage.
/// GlobalEmoteConfiguration
/// </summary>
public class GlobalEmoteConfi
{
    /// <summary>
    /// All four values are floats, including m_emoteFreqency.
    /// </summary>
    public float m_animationTime;
    public float m_emoteFreqency;
    public float m_optionWindowTime;
    public float m_repeatTime;
}
