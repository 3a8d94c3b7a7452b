/*
 * Maps a swing style and pitch category to a hit outcome, with a power multiplier, a yaw angle
 * range and a pitch influence.
 */
namespace DB
{
	public class BatterHitOutcome
	{
		public enum ID { }
		public ID m_id;
		public SwingStyles m_swingStyle;
		public PitchCategories m_pitchCategory;
		public BatterHitOutcomeType.ID m_outcome;
		public float m_powerMultiplier;
		public float m_yawAngleRange;
		public float m_pitchInfluence;
	}
}
