using DB;
using Ixtarex.Engine;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// One goal, made of a target, a threshold value, the current progress and three possible
    /// rewards.
    /// </summary>
    public partial class Goal
    {
        #region Variables
        public int id;
        public string name;
        public global::DB.GoalTargets target;
        protected int value;
        public int progress;
        protected bool isCumulative;
        protected bool m_isClaimed;
        public GoalType type;
        public LocId description;
        public KeyValuePair<global::DB.GoalRewardTypes, int> regularReward;
        public KeyValuePair<global::DB.GoalRewardTypes, int> eventReward;
        public KeyValuePair<global::DB.GoalRewardTypes, int> alternativeReward;
        #endregion Variables

        /// <summary>
        /// Wheter or not a goal is done and can be claimed
        /// </summary>
        public bool IsReached
        {
            get
            {
                // Progress at or past the threshold counts as reached. For example, value 5 with
                // progress 7 is reached. With value 0, a goal with no progress is already reached.
                return progress >= value;
            }
        }

        public bool IsClaimed
        {
            // Write-only; the state is kept in m_isClaimed.
            set
            {
                m_isClaimed = value;
            }
        }

        /// <summary>
        /// Change progress of a cumulative goal, used in the completion of non-cumulative goals
        /// </summary>
        public void ApplyProgress(int p)
        {
        }
        #region Constructors
        public Goal()
        {
        }
        public Goal(global::DB.Goal goal)
        {
        }
        #endregion Constructors
        /// <summary>
        /// Update progress to match the given value
        /// </summary>
        /// <param name="p"></param>
        public void SetProgress(int p)
        {
        }

        /// <summary>
        /// Read-only access to the protected threshold.
        /// </summary>
        public int Value
        {
            get
            {
                return value;
            }
        }

        public void SetData(global::DB.Goal dbGoal)
        {
        }

        public void SetDescription(LocId desc)
        {
        }

        public void OverrideValue(int v)
        {
        }
    }
}
