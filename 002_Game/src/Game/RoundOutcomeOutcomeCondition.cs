/*
 * Action-flow condition. RoundOutcome stores the expected outcome in m_ValueToCheck.
 */
namespace Game
{
	public class RoundOutcomeOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
	{
		public RoundOutcome RoundOutcome
		{
			set
			{
				m_ValueToCheck = value;
			}
		}
	}
}
