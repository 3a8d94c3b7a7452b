/*
 * The duration scalar for a pitch category at a given rank.
 */
namespace DB
{
	public class PitchCategoryDuration
	{
		public enum ID { }
		public ID m_id;
		public PitchCategories m_pitchCategory;
		public int m_rank;
		public float m_durationScalar;
	}
}
