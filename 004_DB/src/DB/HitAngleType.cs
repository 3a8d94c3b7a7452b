/*
 * Holds one hit angle row: an ID, a name and a minimum strength.
 */
namespace DB;

/// <summary>
/// HitAngleType
/// </summary>
public class HitAngleType
{
    public enum ID { }
    public ID m_id;
    public string m_name;
    public float m_minStrength;
}
