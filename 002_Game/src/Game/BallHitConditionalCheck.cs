/*
 * At-plate commentary condition. BallHit stores the expected flag in m_ValueToCheck.
 */
using System;

namespace Game
{
	[Serializable]
	public class BallHitConditionalCheck : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
		public bool BallHit
		{
			set
			{
				m_ValueToCheck = value;
			}
		}
	}
}
