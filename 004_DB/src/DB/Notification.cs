/*
 * A notification's side, type, aspect, text, priority and duration, keyed by notification id.
 */
namespace DB
{
	public class Notification
	{
		public enum ID { }
		public ID m_id;
		public NotificationId m_name;
		public Side m_side;
		public NotificationType m_type;
		public NotificationAspect m_aspect;
		public string m_text;
		public int m_priority;
		public int m_duration;
	}
}
