/*
 * Catch-liner commentary condition. Compare sets the inherited m_CompareMode, and
 * TimeWaitingForCatch stores the waiting time it compares against in m_ValueToCheck.
 */
using System;
using System.ComponentModel;

namespace Game
{
	[Serializable]
	[DisplayName("Ball Call")]
	public class TimeWaitingForCatchCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestCatchLinerCommentaryArgs>
	{
		public CompareMode Compare
		{
			set
			{
				m_CompareMode = value; 
			}
		}

		public float TimeWaitingForCatch
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
