using System;
using System.Timers;

namespace Game
{
    /// <summary>
    /// The goal as the goal manager's pools hold it: its database goal type, pool, thresholds, event timer and reward
    /// points, and the customization item a claimable goal gives.
    /// </summary>
    public partial class Goal
    {
        private int m_rewardPoints;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public global::DB.GoalTypes GoalType { get; set; }

        public PoolType PoolType { get; private set; }

        /// <summary>The goal's thresholds and the points each gives; the last threshold is the goal's value.</summary>
        public ValuesList Values
        {
            get { return m_values; }
            set
            {
                m_values = value;
                if (value != null && value.Thresholds.Count > 0)
                    this.value = value.Thresholds[value.Thresholds.Count - 1];
            }
        }
        private ValuesList m_values;

        /// <summary>The running timer of an event goal.</summary>
        public Timer Timer { get; private set; }

        public bool IsEvent
        {
            get { return type == global::Game.GoalType.Event; }
        }

        /// <summary>The event an event goal belongs to: its id is GoalType.EVENT plus the event's id.</summary>
        public int EventSeriesID
        {
            get { return id - (int)global::Game.GoalType.EVENT; }
        }

        public bool Completed
        {
            get { return IsReached; }
        }

        public bool Claimed
        {
            get { return m_isClaimed; }
            set { m_isClaimed = value; }
        }

        /// <summary>The customization item a claimable goal gives.</summary>
        public CustomizationItem CustomizationItem { get; set; }

        /// <summary>Set while the goal's customization reward is being claimed.</summary>
        public bool isCustomizationReward;

        public Goal(int id, global::DB.GoalTypes goalType, TimeSpan duration, PoolType poolType, bool isVip)
        {
            this.id = id;
            GoalType = goalType;
            PoolType = poolType;
        }

        public Goal(int id, global::DB.GoalTypes goalType, TimeSpan duration, PoolType poolType, bool isVip, ValuesList values,
            TimeSpan subGoalDuration) : this(id, goalType, duration, poolType, isVip)
        {
            Values = values;
        }

        /// <summary>An event goal: it runs on its timer and gives the event's reward points.</summary>
        public Goal(int id, global::DB.GoalTypes goalType, TimeSpan duration, PoolType poolType, bool isVip, ValuesList values,
            Timer timer, int rewardPoints) : this(id, goalType, duration, poolType, isVip, values, TimeSpan.Zero)
        {
            type = global::Game.GoalType.Event;
            Timer = timer;
            m_rewardPoints = rewardPoints;
        }

        /// <summary>Adds to the progress of a goal not yet claimed, up to its value.</summary>
        public void ProgressBy(global::DB.GoalTargets target, int amount)
        {
            if (!m_isClaimed)
                progress = Math.Min(progress + amount, value);
        }

        public void ResetProgress()
        {
            progress = 0;
            m_isClaimed = false;
        }

        public void ClaimReward()
        {
            m_isClaimed = true;
        }

        public void ClaimCustomizationReward()
        {
            m_isClaimed = true;
        }

        /// <summary>
        /// The goal points the goal gives now: an event goal's reward points; else the points of the highest
        /// threshold reached (0 before the first).
        /// </summary>
        public int GetCurrentItemExpReward()
        {
            if (IsEvent)
                return m_rewardPoints;
            int reached = m_values == null ? 0 : m_values.Thresholds.FindAll(t => progress >= t).Count;
            return reached == 0 || reached > m_values.Rewards.Count ? 0 : m_values.Rewards[reached - 1];
        }
    }

    /// <summary>The customization item a claimable goal gives.</summary>
    public class CustomizationItem
    {
        public global::DB.AthleteCustomizationElement AthleteCustomizationReward;
    }
}
