/*
 * A multiplier and an addend for a perk modifier at a given level.
 */
namespace DB
{
	public class PerksModifier
	{
		public enum ID { }
		public ID m_id;
		public PerkModifiers m_modifier;
		public int m_level;
		public float m_multiplier;
		public float m_add;
	}
}
