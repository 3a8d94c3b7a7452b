/*
 * Commentary config for catch-liner requests. The write-only Condition property puts its check
 * into the inherited DataSource, and IFastAccess.SetFastValue assigns it through token 0.
 */
using Ixtarex.Aspects;
using System;

namespace Game
{
	[Serializable]
	public class CatchLinerCommentaryConfig : CommentaryConfig<BaseballEventArgs.RequestCatchLinerCommentaryArgs>, IFastAccess
	{
		public CommentaryConditionalCheck<BaseballEventArgs.RequestCatchLinerCommentaryArgs> Condition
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
			// Only token 0 sets anything. A value that is not a catch-liner check makes the cast
			// throw.
			case 0:
				this.Condition = (CommentaryConditionalCheck<BaseballEventArgs.RequestCatchLinerCommentaryArgs>)value;
				break;
			}
		}
		#endregion
	}
}
