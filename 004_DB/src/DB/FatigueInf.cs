/*
 * Holds one row pairing an integer m_name with a float maximum stamina.
 */
namespace DB;

public class FatigueInf
{
    public enum ID { }
    public ID m_id;
    public int m_name;
    public float m_maxStamina;
}
