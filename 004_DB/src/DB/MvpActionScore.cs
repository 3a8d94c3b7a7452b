/*
 * The MVP score given for each kind of action.
 */
namespace DB
{
	public class MvpActionScore
	{
		public enum ID { }
		public ID m_id;
		public MvpActionScores m_mvpAction;
		public uint m_actionScore;
	}
}
