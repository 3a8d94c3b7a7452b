/*
 * At-plate commentary condition. PitchResult stores the expected pitch outcome in m_ValueToCheck.
 */
using DB;
using System;

namespace Game
{
	[Serializable]
	public class PitchResultOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
		public PitchResult PitchResult
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
