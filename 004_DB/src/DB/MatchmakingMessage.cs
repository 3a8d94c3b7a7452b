/*
 * A matchmaking message's text, priority and duration, keyed by matchmaking type.
 */
namespace DB
{
	public class MatchmakingMessage
	{
		public enum ID { }
		public ID m_id;
		public MatchmakingType m_name;
		public string m_text;
		public int m_priority;
		public int m_duration;
	}
}
