/*
 * Training points given for a match result at a given match progress after the connection is lost.
 */
namespace DB
{
	public class ConnectionLossMatchReward
	{
		public enum ID { }
		public ID m_id;
		public int m_matchProgress;
		public MatchResult m_matchResult;
		public int m_trainingPointsReceived;
	}
}
