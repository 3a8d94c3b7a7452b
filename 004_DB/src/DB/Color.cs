/*
 * A named colour as three float channels, plus its colour group.
 */
namespace DB
{
	public class Color
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public float m_red;
		public float m_green;
		public float m_blue;
		public ColorGroups m_group;
	}
}
