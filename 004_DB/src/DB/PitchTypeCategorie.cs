/*
 * Places a pitch type in a category and gives its stamina cost.
 */
namespace DB
{
	public class PitchTypeCategorie
	{
		public enum ID { }
		public ID m_id;
		public PitchTypes m_pitchType;
		public PitchCategories m_pitchCategory;
		public int m_staminaCost;
	}
}
