/*
 * A stadium's names, the string m_stadium, and whether it has commentary.
 */
namespace DB
{
	public class Stadium
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public string m_stadium;
		public string m_stadiumName;
		public string m_stadiumWelcomeName;
		public bool m_hasCommentary;
	}
}
