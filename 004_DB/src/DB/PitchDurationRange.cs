/*
 * Min and max duration factors for a pitch result within a pitch category.
 */
namespace DB
{
	public class PitchDurationRange
	{
		public enum ID { }
		public ID m_id;
		public PitchThrowResult m_result;
		public PitchCategories m_pitchCategory;
		public float m_durationFactorMin;
		public float m_durationFactorMax;
	}
}
