/*
 * At-plate commentary condition. PitchRegionResult stores the expected pitch-region result in
 * m_ValueToCheck.
 */
using DB;
using System;

namespace Game
{
	[Serializable]
	public class StrikeZoneResultConditionalCheck : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
		public PitchRegionResult PitchRegionResult
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
