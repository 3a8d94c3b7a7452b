/*
 * Outcome checks. Most are closed over ActionFlowCommentaryArgs; the generic ones are
 * BallCaughtOutCondition over RequestCommentaryBaseArgs, InningResultCondition over inning-result
 * args, and the two match-result checks. Each type adds only write-only properties that copy
 * values into m_ fields. Some types carry the Serializable attribute here and others do not.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Util;
using System;
using static Game.BaseballPitcher;

namespace Game
{
    public class BallCaughtOutCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public bool CaughtOut { set => m_CaughtOut = value; }
    }

    /// <summary>
    /// Takes a float distance threshold, while BallFoulOutcomeCondition just below takes only a
    /// bool.
    /// </summary>
    public class BallFoulLineOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public float MaxDistanceFromFoulLine { set => m_MaxDistanceFromFoulLine = value; }
    }

    public class BallFoulOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public bool IsFoul { set => m_IsFoul = value; }
    }

    [Serializable]
    public class BallFumbledCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public bool IsFumbled { set => m_IsFumbled = value; }
    }

    public class BallHitClassificationOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public BallHitClassification BallHitClassification { set => m_BallHitClassification = value; }
    }

    public class BallHitSectionOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public DB.BatHitSections HitSection { set => m_HitSection = value; }
    }

    /// <summary>
    /// Two separate settings, a bool and a float magnitude. The public name isBiggerThan starts
    /// lowercase, while its field is m_IsBiggerThan.
    /// </summary>
    public class BallHitSpeedCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public bool isBiggerThan { set => m_IsBiggerThan = value; }
        public float Magnitude { set => m_Magnitude = value; }
    }

    public class BallLandsNearBarrierOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public BallDistanceToBarrierType BallDistanceToBarrierType { set => m_BallDistanceToBarrierType = value; }
    }

    public class BallLandsPastClosestBarrierPointCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public bool ShouldLandPastClosestBarrierPoint { set => m_ShouldLandPastClosestBarrierPoint = value; }
    }

    [Serializable]
    public class BatterEndStateBaseOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public PlateId Plate { set => m_Plate = value; }
    }

    public class BatterHitPowerOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public BallHitType HitType { set => m_HitType = value; }
    }

    public class FieldDepthOfLandingFlyBallCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public FieldDepth FieldDepthOfBall { set => m_FieldDepthOfBall = value; }
    }

    [Serializable]
    public class HitDirectionOutcomeCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        /// <summary>
        /// Range declares AngleStart's span as -50 to 50, and AngleRange's below as 0 to 50, so the
        /// declared width never goes below zero.
        /// </summary>
        [Range(-50, 50)]
        public float AngleStart { set => m_AngleStart = value; }
        [Range(0, 50)]
        public float AngleRange { set => m_AngleRange = value; }
    }

    /// <summary>
    /// Four independent settings whose lowercase public names match their lowercase m_ fields.
    /// playCommentProb is a double, unlike RandomCondition.Chance, which is a float.
    /// </summary>
    public class InningResultCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestInningResultCommentaryArgs
    {
        public HomeOrAway teamAhead { set => m_teamAhead = value; }
        public int scoreDifferenceEqualOrSmaller { set => m_scoreDifferenceEqualOrSmaller = value; }
        public bool isHalfInning { set => m_isHalfInning = value; }
        public double playCommentProb { set => m_playCommentProb = value; }
    }

    public class MatchResultCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestMatchResultCommentaryArgs
    {
        public Result Result { set => m_Result = value; }
    }
    /// <summary>
    /// Each bound comes with its own Use flag beside it. A minimum, a maximum, both or neither can
    /// therefore be configured, and the int bounds are set apart from the flags.
    /// </summary>
    public class MatchResultScoreDifference<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestMatchResultCommentaryArgs
    {
        public bool UseMin { set => m_UseMin = value; }
        public int MinScoreDifference { set => m_MinScoreDifference = value; }
        public bool UseMax { set => m_UseMax = value; }
        public int MaxScoreDifference { set => m_MaxScoreDifference = value; }
    }
}
