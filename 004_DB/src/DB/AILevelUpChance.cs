/*
 * Holds one row of per-position chance values as plain public fields, keyed by ID.
 */
namespace DB;

public class AILevelUpChance
{
    public enum ID { }
    public ID m_id;
    public FieldPositions m_position;
    public float m_powerControlChance;
    public float m_mechanicsStaminaChance;
    public float m_speedVelocityChance;
    public float m_fieldingChance;
}
