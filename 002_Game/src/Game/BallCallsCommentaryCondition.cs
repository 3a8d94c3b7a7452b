/*
 * At-plate commentary condition. Setting BallCalls stores the ball count to compare in the
 * inherited m_ValueToCheck.
 */
using System;
using System.ComponentModel;

namespace Game
{
	[Serializable]
	[DisplayName("Ball Call")]
	public class BallCallsCommentaryCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
		public int BallCalls
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
