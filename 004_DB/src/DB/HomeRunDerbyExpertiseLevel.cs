namespace DB
{
	public class HomeRunDerbyExpertiseLevel
	{
		/// <summary>
		/// Pairs a level with the score it needs; this class does not check the order of the
		/// levels.
		/// </summary>
		public HomeRunDerbyExpertise m_level;
		public int m_scoreRequired;
	}
}
