/*
 * A multiplier and an addend for a pair of perk type and modifier type.
 */
namespace DB
{
	public class PersonalPerksModifier
	{
		public enum ID { }
		public ID m_id;
		public PerkTypes m_perkType;
		public PerkModifierTypes m_modifierType;
		public float m_multiplier;
		public float m_add;
	}
}
