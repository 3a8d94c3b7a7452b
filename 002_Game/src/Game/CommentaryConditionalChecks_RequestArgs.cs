/*
 * Request-args commentary checks, each a CommentaryConditionalCheck. Most have a generic T
 * constrained to RequestCommentaryBaseArgs; ClubWinCondition instead needs match-result args, and
 * PitchThrowResultCondition is fixed to at-plate args. Every member shown is a write-only property
 * that copies its value into an m_ field, and no getter exposes those values again. The static
 * using of BaseballPitcher lets its nested types and static members be named without the outer
 * type.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Util;
using System;
using static Game.BaseballPitcher;

namespace Game
{
    public class AthletesOutThisHalfInningCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public int AthletesOutThisHalfInning { set => m_AthletesOutThisHalfInning = value; }
    }

    public class BallFlyHeightCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public float MaxHeight { set => m_MaxHeight = value; }
    }

    /// <summary>
    /// Of the checks here, only this one and SideClubCondition hold two settings. This one pairs an
    /// attribute type with an int rank threshold, and each setter works on its own.
    /// </summary>
    public class BatterAttributeCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public AthleteAttributeType AttributeType { set => m_AttributeType = value; }
        public int MinRank { set => m_MinRank = value; }
    }

    public class CatchMomentQueuedCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public bool ExpectCatchMomentQueued { set => m_ExpectCatchMomentQueued = value; }
    }

    /// <summary>
    /// Unlike SideClubCondition, this check takes a club name without a side, and it can be used
    /// only where match-result args are given.
    /// </summary>
    public class ClubWinCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestMatchResultCommentaryArgs
    {
        public string ClubName { set => m_ClubName = value; }
    }

    public class CurrentHalfInningCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public int HalfInning { set => m_HalfInning = value; }
    }

    public class FieldNameOutcomeCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public string FieldName { set => m_FieldName = value; }
    }

    public class HomeAwayTeamConditionCheck<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public HomeOrAway Team { set => m_Team = value; }
    }

    public class IsFtueCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public bool IsFtue { set => m_IsFtue = value; }
    }

    /// <summary>
    /// The less-than and more-than variants share the property name BasesTaken, so the class chosen
    /// is the only thing that tells the two apart.
    /// </summary>
    public class NumberOfBasesTakenLessThanCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public int BasesTaken { set => m_BasesTaken = value; }
    }

    public class NumberOfBasesTakenMoreThanCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public int BasesTaken { set => m_BasesTaken = value; }
    }

    public class OffenseHomeOrAwayCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public bool OffenseShouldBeHome { set => m_OffenseShouldBeHome = value; }
    }

    /// <summary>
    /// PitchCategoryCommentaryCondition, PitchThrowResultCondition and PitchTypeCommentaryCondition
    /// are the only types in this file marked Serializable.
    /// </summary>
    [Serializable]
    public class PitchCategoryCommentaryCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public DB.PitchCategories PitchCategory { set => m_PitchCategory = value; }
    }

    /// <summary>
    /// Not generic: the base type is closed over RequestAtPlateCommentaryArgs, so this check cannot
    /// be used with other request args as the pitch category and pitch type checks can.
    /// </summary>
    [Serializable]
    public class PitchThrowResultCondition : CommentaryConditionalCheck<BaseballEventArgs.RequestAtPlateCommentaryArgs>
    {
        public DB.PitchThrowResult PitchThrowResult { set => m_PitchThrowResult = value; }
    }

    [Serializable]
    public class PitchTypeCommentaryCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public DB.PitchTypes PitchType { set => m_PitchType = value; }
    }

    /// <summary>
    /// Chance is stored as a float, while the similar playCommentProb on InningResultCondition is a
    /// double.
    /// </summary>
    public class RandomCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public float Chance { set => m_Chance = value; }
    }

    public class RunnerOutCountCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public int RunnerOutCount { set => m_RunnerOutCount = value; }
    }

    /// <summary>
    /// The only check here that takes both a HomeOrAway side and a club name. Both values are set
    /// independently, each into its own m_ field.
    /// </summary>
    public class SideClubCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public HomeOrAway Side { set => m_Side = value; }
        public string ClubName { set => m_ClubName = value; }
    }

    public class StadiumCondition<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCommentaryBaseArgs
    {
        public string StadiumName { set => m_StadiumName = value; }
    }
}
