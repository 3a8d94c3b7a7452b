/*
 * Keeps one pool's goals together with the pool's start and reset times and a wanted goal count.
 * The count constructor turns the PoolType into the matching DB goal type. Each pool subclass
 * overrides UpdatePool and the two time switches. GOALS_DESCRIPTION maps each goal target to the
 * text id that describes it.
 */
using DB;
using Ixtarex.Engine;
using System;
using System.Collections.Generic;

namespace Game
{
    public partial class GoalsList
    {
        
        /// <summary>
        /// Only the count constructor sets this, so the parameterless one leaves the enum's default
        /// value.
        /// </summary>
        public PoolType type;
        /// <summary>
        /// Derived from type in the count constructor; for example, PoolType.Weekly gives
        /// GoalTypes.Weekly.
        /// </summary>
        public global::DB.GoalTypes m_dbGoalType;
        /// <summary>
        /// Both constructors create this empty, so it is not null after construction.
        /// </summary>
        public List<Goal> goals;
        /// <summary>
        /// Neither constructor creates this, so it stays null until something assigns it.
        /// </summary>
        protected List<global::DB.Goal> m_pool;
        /// <summary>
        /// Until SetStartTime and SetRestartTime are called, both times hold DateTime.MinValue.
        /// </summary>
        public DateTime startTime;
        public DateTime resetTime;
        protected GoalType m_goalType;
        /// <summary>
        /// This is the wanted number of goals, not the number held, and can differ from
        /// goals.Count.
        /// </summary>
        protected int m_goalsCount;

        /// <summary>
        /// The property is write-only; only this class and its subclasses can read the value,
        /// through m_goalsCount.
        /// </summary>
        public int GoalsCount
        {
            set
            {
                m_goalsCount = value;
            }
        }
        

        /// <summary>
        /// Each instance builds its own copy. readonly fixes only the reference, so entries can
        /// still change. Looking up an unmapped target with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        protected readonly Dictionary<global::DB.GoalTargets, LocId> GOALS_DESCRIPTION = new Dictionary<global::DB.GoalTargets, LocId>
        {
            { global::DB.GoalTargets.OnMatch, LocId.IGAMENAME_TARGET_ON_MATCH },
            { global::DB.GoalTargets.OnWinMatch, LocId.IGAMENAME_TARGET_ON_MATCH_WIN},
            { global::DB.GoalTargets.OnScore1, LocId.IGAMENAME_TARGET_SCORE_DESC_1 },
            { global::DB.GoalTargets.OnScore2, LocId.IGAMENAME_TARGET_SCORE_DESC_2 },
            { global::DB.GoalTargets.OnScore3, LocId.IGAMENAME_TARGET_SCORE_DESC_3 },
            { global::DB.GoalTargets.OnScore4, LocId.IGAMENAME_TARGET_SCORE_DESC_4 },
            { global::DB.GoalTargets.OnScore5, LocId.IGAMENAME_TARGET_SCORE_DESC_5 },
            { global::DB.GoalTargets.OnScore6, LocId.IGAMENAME_TARGET_SCORE_DESC_6 },
            { global::DB.GoalTargets.OnComboStar1, LocId.IGAMENAME_TARGET_COMBO_STAR_DESC_1 },
            { global::DB.GoalTargets.OnComboStar2, LocId.IGAMENAME_TARGET_COMBO_STAR_DESC_2 },
            { global::DB.GoalTargets.OnComboStar3, LocId.IGAMENAME_TARGET_COMBO_STAR_DESC_3 },
            { global::DB.GoalTargets.OnComboStar4, LocId.IGAMENAME_TARGET_COMBO_STAR_DESC_4 },
            { global::DB.GoalTargets.OnComboStar5, LocId.IGAMENAME_TARGET_COMBO_STAR_DESC_5 },
            { global::DB.GoalTargets.OnComboStar6, LocId.IGAMENAME_TARGET_COMBO_STAR_DESC_6 },
            { global::DB.GoalTargets.OnGoal1, LocId.IGAMENAME_TARGET_ON_OPEN_GOAL_1 },
            { global::DB.GoalTargets.OnGoal2, LocId.IGAMENAME_TARGET_ON_OPEN_GOAL_2 },
            { global::DB.GoalTargets.OnGoal3, LocId.IGAMENAME_TARGET_ON_OPEN_GOAL_3 },
            { global::DB.GoalTargets.OnGoal4, LocId.IGAMENAME_TARGET_ON_OPEN_GOAL_4 },
            { global::DB.GoalTargets.OnPenalty, LocId.IGAMENAME_TARGET_ON_PENALTY },
            { global::DB.GoalTargets.OnWinPenalty, LocId.IGAMENAME_TARGET_ON_PENALTY_WIN },
            { global::DB.GoalTargets.OnCourner, LocId.IGAMENAME_TARGET_ON_CORNER },
            { global::DB.GoalTargets.OnTriples, LocId.IGAMENAME_TARGET_ON_TRIPLE },
            { global::DB.GoalTargets.OnLowPassShot, LocId.IGAMENAME_TARGET_LOW_SHOT },
            { global::DB.GoalTargets.OnShootWithRosalia, LocId.IGAMENAME_TARGET_ON_SHOOT_WITH_ROSALIA },
            { global::DB.GoalTargets.OnShootWithMignolet, LocId.IGAMENAME_TARGET_ON_SHOOT_WITH_MIGNOLET },
        };

        /// <summary>
        /// Leaves type, m_dbGoalType and the count at their defaults; the subclasses' parameterless
        /// constructors call this one.
        /// </summary>
        public GoalsList()
        {
            goals = new List<Goal>();
        }

        public GoalsList(PoolType type, int count)
        {
            goals = new List<Goal>();
            this.type = type;
            m_goalsCount = count;
            switch (type)
            {
                case PoolType.Daily:
                    m_dbGoalType = global::DB.GoalTypes.DailyGoal;
                    break;
                case PoolType.DailyEvent:
                    m_dbGoalType = global::DB.GoalTypes.DailyEventGoal;
                    break;
                case PoolType.Weekly:
                    m_dbGoalType = global::DB.GoalTypes.Weekly;
                    break;
                case PoolType.WeeklyEvent:
                    m_dbGoalType = global::DB.GoalTypes.WeeklyEventGoal;
                    break;
                case PoolType.WeeklySpecial:
                    m_dbGoalType = global::DB.GoalTypes.WeeklySpecialGoal;
                    break;
                case PoolType.Monthly:
                    m_dbGoalType = global::DB.GoalTypes.MonthlyGoal;
                    break;
                // Any PoolType value without its own case, including a cast integer, falls back to
                // DailyGoal, so the field always gets a value.
                default:
                    m_dbGoalType = global::DB.GoalTypes.DailyGoal;
                    break;
            }
        }

        public void SetCount(int count)
        {
            m_goalsCount = count;
        }

        /// <summary>
        /// The base version does nothing; the pool subclasses override it.
        /// </summary>
        public virtual void UpdatePool(global::DB.Database database)
        {
        }

        /// <summary>
        /// Does not check for duplicates or for m_goalsCount, so the list can grow past the wanted
        /// count.
        /// </summary>
        public void Add(Goal g)
        {
            goals.Add(g);
        }

        /// <summary>
        /// Empties goals but keeps m_pool, the times and the count.
        /// </summary>
        public void Clear()
        {
            goals.Clear();
        }

        public void SetStartTime(DateTime startTime)
        {
            this.startTime = startTime;
        }

        public void SetRestartTime(DateTime resetTime)
        {
            this.resetTime = resetTime;
        }

        /// <summary>
        /// The base time switches do nothing; each of the six subclasses here overrides both.
        /// </summary>
        public virtual void SetCheatTime()
        {
        }

        public virtual void SetNormalTime()
        {
        }
    }
}
