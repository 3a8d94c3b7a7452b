/*
 * One perk's display data, whether it is for batter or pitcher, its category and tab, and up to
 * three unlock conditions with their values.
 */
namespace DB
{
	public class PerksAllAthlete
	{
		public enum ID { }
		public ID m_id;
		public PerkTypes m_perkType;
		public int m_sortID;
		public string m_name;
		public string m_description;
		public string m_localizationXX;
		public string m_localizationYY;
		public string m_iconFrame;
		public BatterPitcher m_batterOrPitcher;
		/// <summary>
		/// Only the first condition is typed, with a float value; the second and third conditions
		/// and their values are plain strings.
		/// </summary>
		public EventsPerks m_unlockCondition1;
		public float m_value1;
		public string m_unlockCondition1Description;
		public int m_argumentXX;
		public PerkCategory m_category;
		public PerkTab m_tab;
		public string m_comment;
		public string m_unlockCondition2;
		public string m_value2;
		public string m_unlockCondition3;
		public string m_value3;
	}
}
