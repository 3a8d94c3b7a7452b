namespace DB;

/// <summary>
/// This table produces the chance to bunt associated with a scenerio
/// AIBatterBuntScenario
/// </summary>
public class BatterAiBuntScenerio
{
    public enum ID { }
    public ID m_id;
    public string m_scenerio;
    /// <summary>
    /// The three flags name exact bases, while m_requiredRunners counts runners; score limits are
    /// split into behind and ahead values.
    /// </summary>
    public bool m_runnerOnFirst;
    public bool m_runnerOnSecond;
    public bool m_runnerOnThird;
    public int m_requiredRunners;
    public int m_allowableOuts;
    public int m_scoreDiffBehind;
    public int m_scoreDiffAhead;
    public int m_speedAttributeRequirement;
    public int m_batterSpeedAttributeRequirement;
    public int m_batterPowerRatingLimit;
    public int m_batterContactRatingLimit;
    public float m_chanceToBunt;
}
