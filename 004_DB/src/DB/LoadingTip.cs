/*
 * A loading tip's text, with a priority and a duration.
 */
namespace DB
{
	public class LoadingTip
	{
		public enum ID { }
		public ID m_id;
		public LoadingTipsId m_name;
		public string m_text;
		public int m_priority;
		public int m_duration;
	}
}
