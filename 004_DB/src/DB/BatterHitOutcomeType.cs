/*
 * Holds one hit outcome row: an ID, name and integer maximum percentage.
 */
namespace DB;

public class BatterHitOutcomeType
{
    public enum ID { }
    public ID m_id;
    public string m_name;
    public int m_outcomeMaxPercentage;
}
