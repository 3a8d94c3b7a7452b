/*
 * Reflex-catch-moment condition. ShouldBeDiveCatch stores the expected flag in m_ValueToCheck.
 */
namespace Game
{
	public class IsDiveCatchMomentCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestReflexCatchMomentCommentaryArgs>
	{
		public bool ShouldBeDiveCatch
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
