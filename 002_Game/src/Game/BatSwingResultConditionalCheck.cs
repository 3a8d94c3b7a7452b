/*
 * At-plate commentary condition. DidBatterSwing stores the expected swing flag in the inherited
 * m_ValueToCheck.
 */
using System;

namespace Game
{
	[Serializable]
    public class BatSwingResultConditionalCheck : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
	{
        public bool DidBatterSwing
		{
			set
			{
				m_ValueToCheck = value;
			}
		}
	}
}
