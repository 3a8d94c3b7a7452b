/*
 * Progress, league and training points granted for one minor reward reason.
 */
namespace DB
{
	public class MinorReward
	{
		public enum ID { }
		public ID m_id;
		public MinorRewardTypes m_rewardReason;
		public uint m_progressPointsRewarded;
		public uint m_leaguePointsRewarded;
		public uint m_trainingPointsRewarded;
	}
}
