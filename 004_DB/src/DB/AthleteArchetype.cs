/*
 * An archetype row that gives one AttributeLevels value to each of nine attributes; Athlete rows
 * point here through m_archetype.
 */
namespace DB
{
	public class AthleteArchetype
	{
		/// <summary>
		/// The enum has no named members, so every id is a cast integer.
		/// </summary>
		public enum ID { }
		public ID m_id;
		public AthleteArchetypes m_name;
		public AttributeLevels m_speedAttributeLevel;
		public AttributeLevels m_armStrengthAttributeLevel;
		public AttributeLevels m_battingPowerAttributeLevel;
		public AttributeLevels m_contactAttributeLevel;
		public AttributeLevels m_fieldingAttributeLevel;
		public AttributeLevels m_controlAttributeLevel;
		public AttributeLevels m_staminaAttributeLevel;
		public AttributeLevels m_velocityAttributeLevel;
		public AttributeLevels m_commandAttributeLevel;
	}
}
