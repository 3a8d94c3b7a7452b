/*
 * Declares a private serializable generic set type inside CommentaryComponent. Its constraints
 * require TConfig to be a CommentaryConfig over the same TArgs request type.
 */
using DB;
using Enable;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Aspects;
using System;
using System.ComponentModel;

namespace Game
{
	[Component("Game Specific/Commentary/CommentaryComponent", false)]
	public partial class CommentaryComponent : Component, IFastAccess
	{
		[Serializable]
		private sealed class CommentaryConfigSet<TArgs, TConfig>
			where TArgs : BaseballEventArgs.RequestCommentaryBaseArgs
			where TConfig : CommentaryConfig<TArgs>
		{
		}
	}
}
