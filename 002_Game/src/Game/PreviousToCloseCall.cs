/*
 * Commentary check for the moment before a close out call; its write-only property stores the
 * given lead time into the base TimeBeforeMoment.
 */
using Ixtarex.VSSFramework;
using Game.Sim;

namespace Game
{
    [System.Serializable]
    public class PreviousToCloseCall<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestOnPreviousToCloseCallOutCommentaryArgs
    {
        public float TimeToCommentBeforeMoment { set => TimeBeforeMoment = value; }
    }
}
