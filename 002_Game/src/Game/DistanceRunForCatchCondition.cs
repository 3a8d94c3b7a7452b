/*
 * Catch-liner commentary condition. Compare sets the inherited m_CompareMode, and
 * DistanceRunForCatch stores the distance run that the chosen mode compares against in
 * m_ValueToCheck.
 */
using DB;
using System;
using System.ComponentModel;

namespace Game
{
	[Serializable]
	[DisplayName("Ball Call")]
	public class DistanceRunForCatchCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestCatchLinerCommentaryArgs>
	{
		public CompareMode Compare
		{
			set
			{
				m_CompareMode = value; 
			}
		}

		public float DistanceRunForCatch
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
