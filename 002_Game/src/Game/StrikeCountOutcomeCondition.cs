/*
 * At-plate commentary condition. Strikes stores the strike count to compare in m_ValueToCheck.
 */
using DB;
using System;

namespace Game
{
	[Serializable]
	public class StrikeCountOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
		public int Strikes
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}
	}
}
