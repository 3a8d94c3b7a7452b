/*
 * Commentary check for a round result; its write-only balls and strikes properties set Call and
 * Strike on the inherited round result comment.
 */
using Ixtarex.VSSFramework;
using Game.Sim;

namespace Game
{
    public class RoundResultCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestRoundResultCommentaryArgs
    {
        public int balls { set => _roundResultComment.Call = value; }
        public int strikes { set => _roundResultComment.Strike = value; }
    }
}
