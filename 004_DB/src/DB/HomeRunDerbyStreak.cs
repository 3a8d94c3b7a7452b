/*
 * Points and a message type for reaching a required streak of a triggering event.
 */
namespace DB
{
	public class HomeRunDerbyStreak
	{
		public enum ID { }
		public ID m_id;
		public string m_triggeredByEvent;
		public int m_requiredStreak;
		public int m_points;
		public NotificationId m_messageType;
	}
}
