namespace DB;

/// <summary>
/// This table defines modifiers the AI will apply when performing calculations to see if they will hit based on the pitch thrown. Larger numbers mean AI has a lesser chance to hit. It is based on the accuracy of the pitch, and whether it was deemed a strike or a ball.
/// BatterAIHitModifiersByPitchType
/// </summary>
public class BatterAIHitModByPitc
{
    public enum ID { }
    public ID m_id;
    public PitchTypes m_pitchType;
    /// <summary>
    /// Larger values lower the AI's chance; the strike and outside swing mods split by whether the
    /// pitch was judged a strike or a ball.
    /// </summary>
    public float m_strikeSwingChanceMod;
    public float m_outsideSwingChanceMod;
    public float m_hitChanceMod;
    public float m_swingQualityMod;
    public float m_lateWindowChance;
}
