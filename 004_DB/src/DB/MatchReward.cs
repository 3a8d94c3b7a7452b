/*
 * Training points for a match type, result and league.
 */
namespace DB
{
	public class MatchReward
	{
		public enum ID { }
		public ID m_id;
		public MatchConnectionType m_matchType;
		public MatchResult m_matchResult;
		public Leagues m_league;
		public int m_trainingPoints;
	}
}
