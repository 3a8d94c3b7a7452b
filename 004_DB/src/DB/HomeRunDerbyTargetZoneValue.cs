/*
 * A target zone ring given by index and radius, with its points, a notification and an audio
 * action.
 */
namespace DB
{
	public class HomeRunDerbyTargetZoneValue
	{
		public enum ID { }
		public ID m_id;
		public int m_index;
		public float m_radius;
		public int m_points;
		public NotificationId m_notificationId;
		public string m_audioAction;
	}
}
