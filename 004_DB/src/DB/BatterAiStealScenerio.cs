/*
 * Holds one steal scenario row: out and score conditions, an attribute comparison, and chances to
 * steal second or third.
 */
namespace DB;

public class BatterAiStealScenerio
{
    public enum ID { }
    public ID m_id;
    public string m_scenerio;
    public int m_allowableOuts;
    public int m_scoreDiffBehind;
    public int m_scoreDiffAhead;
    public ComparisonOperators m_attributeComparisonType;
    public int m_catcherRankComparisonMod;
    public float m_chanceToSteal2nd;
    public float m_chanceToSteal3rd;
}
