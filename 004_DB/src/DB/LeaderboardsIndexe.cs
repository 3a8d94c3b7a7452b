/*
 * Maps a leaderboard id and type to the strings m_lvi and m_iosIxtarex.
 */
namespace DB
{
	public class LeaderboardsIndexe
	{
		public enum ID { }
		public ID m_id;
		public LeaderboardID m_iD;
		public string m_lvi;
		public string m_iosIxtarex;
		public LeaderboardType m_type;
	}
}
