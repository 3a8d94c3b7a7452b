/*
 * Links a month to a goal and to the customization element it rewards.
 */
namespace DB
{
	public class MonthlyReward
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public int m_month;
		public Goal.ID m_goalName;
		public AthleteCustomizationElement.ID m_rewardName;
	}
}
