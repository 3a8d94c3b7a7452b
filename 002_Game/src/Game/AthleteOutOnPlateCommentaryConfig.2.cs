/*
 * Two checks that work only with RequestAthleteOutOnPlateCommentaryArgs or its subclasses. Each
 * adds one write-only property that copies its value into an m_ field, an out reason or a target
 * plate.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Casper;

namespace Game
{
    public class AthleteOutOnPlateOutReasonCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestAthleteOutOnPlateCommentaryArgs
    {
        public OutReason OutReason { set => m_OutReason = value; }
    }

    public class AthleteOutOnPlatePlateCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestAthleteOutOnPlateCommentaryArgs
    {
        public PlateId PlateGoingTo { set => m_PlateGoingTo = value; }
    }
}
