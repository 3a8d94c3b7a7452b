/*
 * A goal with its target, value and type, whether it is cumulative, and three rewards (regular,
 * event and alternative), each given as a reward type with an amount.
 */
namespace DB
{
	public partial class Goal
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public GoalTargets m_target;
		public int m_value;
		public GoalTypes m_type;
		public GoalRewardTypes m_regularRewardType;
		public int m_regularRewardAmount;
		public GoalRewardTypes m_eventRewardType;
		public int m_eventRewardAmount;
		public bool m_isCumulative;
		public GoalRewardTypes m_alternativeRewardType;
		public int m_alternativeRewardAmount;
	}
}
