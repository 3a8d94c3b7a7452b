/*
 * At-plate commentary condition. BallFarSideOfCentre stores the expected flag in m_ValueToCheck.
 */
using DB;
using System;

namespace Game
{
	[Serializable]
	public class BallFarSideOfCentreCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
		public bool BallFarSideOfCentre
		{
			set
			{
				m_ValueToCheck = value; 
			}
		}

	}
}
