/*
 * Commentary config for named game events. GameEvent sets the inherited GCommentaryEvent and
 * Condition sets DataSource. IFastAccess.SetFastValue maps token 0 to GameEvent and token 1 to
 * Condition.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;
using System;

namespace Game
{
	[Serializable]
	public class EventCommentaryConfig : Game.CommentaryConfig<Game.BaseballEventArgs.RequestCommentaryBaseArgs>, IFastAccess
	{
		public string GameEvent
		{
			set
			{
				GCommentaryEvent = value; 
			}
		}

		public CommentaryConditionalCheck<BaseballEventArgs.RequestCommentaryBaseArgs> Condition
		{
			set
			{
				DataSource = value;
			}
		}

		#region Fast Access
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch(token)
			{
			case 0:
				// A value that is not a string makes this cast throw.
				this.GameEvent = (string)value;
				break;
			// Any token other than 0 or 1 is ignored.
			case 1:
				this.Condition = (CommentaryConditionalCheck<BaseballEventArgs.RequestCommentaryBaseArgs>)value;
				break;
			}
		}
		#endregion
	}
}
