namespace DB
{
	public class HomeRunDerbyTip
	{
		public string m_tip;
		/// <summary>
		/// Uses the same HomeRunDerbyExpertise enum as HomeRunDerbyExpertiseLevel.
		/// </summary>
		public HomeRunDerbyExpertise m_level;
	}
}
