namespace DB
{
	public class EventMilestone
	{
		/// <summary>
		/// This class does not reject two rows that share the same duration and milestone type.
		/// </summary>
		public string m_name;
		public EventDurationType m_eventDuration;
		public EventMilestoneType m_milestoneType;
		public int m_value;
	}
}
