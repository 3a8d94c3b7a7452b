/*
 * A tip text tied to a home run derby expertise level.
 */
namespace DB
{
	public class HomeRunDerbyTip
	{
		public enum ID { }
		public ID m_id;
		public string m_tip;
		public HomeRunDerbyExpertise m_level;
	}
}
