/*
 * A named milestone with its event duration type, milestone type and value.
 */
namespace DB
{
	public class EventMilestone
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public EventDurationType m_eventDuration;
		public EventMilestoneType m_milestoneType;
		public int m_value;
	}
}
