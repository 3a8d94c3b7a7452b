/*
 * At-plate commentary condition. BallInsidePitchRegion stores the expected flag in m_ValueToCheck.
 */
using System;

namespace Game
{
	[Serializable]
	public class BallInsidePitchRegionCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
		public bool BallInsidePitchRegion
		{
			set
			{
				m_ValueToCheck = value;
			}
		}
	}
}
