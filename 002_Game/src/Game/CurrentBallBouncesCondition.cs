/*
 * Generic action-flow condition. Bounces stores the bounce count to compare in m_ValueToCheck.
 */
using DB;

namespace Game
{
	public class CurrentBallBouncesCondition<T> : CommentaryConditionalCheck<T>
		where T : BaseballEventArgs.ActionFlowCommentaryArgs
	{
		public int Bounces
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
