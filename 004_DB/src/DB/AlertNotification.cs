namespace DB
{
	public class AlertNotification
	{
		public enum ID { }
		public ID m_id;
		public AlertNotificationID m_name;
		public string m_text;
		/// <summary>
		/// Priority and duration are ints and this class fixes no unit for them; LoadingTip and
		/// MatchmakingMessage have the same shape.
		/// </summary>
		public int m_priority;
		public int m_duration;
		/// <summary>Shown before every alert that waits.</summary>
		public bool ShowRightAway;
	}
}
