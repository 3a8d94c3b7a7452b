/*
 * A rank's required points, team budget, names and icon, plus matchmaking groups and timeouts for
 * each iteration.
 */
namespace DB
{
	public class Rank
	{
		public enum ID { }
		public ID m_id;
		public RankType m_rank;
		public uint m_requiredRankPoints;
		public uint m_teamBudget;
		public string m_screenName;
		public string m_screenNameShort;
		public string m_rankIconFrame;
		/// <summary>
		/// Group fields are numbered 0 to 2 and timeout fields 1 to 3, so each group is listed just
		/// before the timeout numbered one higher.
		/// </summary>
		public uint m_groupIteration0;
		public uint m_timeoutSecsIteration1;
		public uint m_groupIteration1;
		public uint m_timeoutSecsIteration2;
		public uint m_groupIteration2;
		public uint m_timeoutSecsIteration3;
	}
}
