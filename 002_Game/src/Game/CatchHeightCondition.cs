/*
 * Catch-liner commentary condition. Setting MaxHeight stores the height to compare in the
 * inherited m_ValueToCheck.
 */
using System;
using System.ComponentModel;

namespace Game
{
	[Serializable]
	[DisplayName("Ball Call")]
	public class CatchHeightCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestCatchLinerCommentaryArgs>
	{
		public float MaxHeight
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
