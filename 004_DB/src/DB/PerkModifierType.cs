/*
 * Links a perk type and a modifier type to a perk modifier.
 */
namespace DB
{
	public class PerkModifierType
	{
		public enum ID { }
		public ID m_id;
		public PerkTypes m_perkType;
		public PerkModifierTypes m_modifierType;
		public PerkModifiers m_modifier;
	}
}
