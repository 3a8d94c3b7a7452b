/*
 * Assigns a Color row to each pitch category.
 */
namespace DB
{
	public class PitchCategorie
	{
		public enum ID { }
		public ID m_id;
		public PitchCategories m_category;
		public Color.ID m_color;
	}
}
