/*
 * Catch-liner commentary condition. CatchDistanceFromHomePlate stores the distance to compare in
 * the inherited m_ValueToCheck.
 */
using System;
using System.ComponentModel;

namespace Game
{
	[Serializable]
	[DisplayName("Ball Call")]
	public class CatchDistanceFromHomePlateCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestCatchLinerCommentaryArgs>
	{
		public float CatchDistanceFromHomePlate
		{
			set
			{
				m_ValueToCheck = value;
			}
		}
	}
}
