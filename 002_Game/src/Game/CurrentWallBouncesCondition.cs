/*
 * Generic action-flow condition. WallBounces stores the wall-bounce count in m_ValueToCheck.
 */
namespace Game
{
	public class CurrentWallBouncesCondition<T> : CommentaryConditionalCheck<T>
		where T : BaseballEventArgs.ActionFlowCommentaryArgs
	{
		public int WallBounces
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
