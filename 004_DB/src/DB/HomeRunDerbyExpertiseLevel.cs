/*
 * The score needed to reach each home run derby expertise level.
 */
namespace DB
{
	public class HomeRunDerbyExpertiseLevel
	{
		public enum ID { }
		public ID m_id;
		public HomeRunDerbyExpertise m_level;
		public int m_scoreRequired;
	}
}
