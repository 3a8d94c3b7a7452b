using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>A goal's thresholds (its steps) and the goal points each step gives.</summary>
    public class ValuesList
    {
        public List<int> Thresholds = new List<int>();
        public List<int> Rewards = new List<int>();

        public ValuesList()
        {
        }

        public ValuesList(ValuesList other)
        {
            Thresholds = new List<int>(other.Thresholds);
            Rewards = new List<int>(other.Rewards);
        }
    }

    /// <summary>Whether a goal is split into steps over its whole period (FULL_SUB_GOAL).</summary>
    public enum SubGoalFlags
    {
        NONE,
        FULL_SUB_GOAL
    }

    /// <summary>A goal the database describes: the goal manager draws its daily, weekly and monthly goals from these.</summary>
    public class GoalDescription
    {
        public int ID;
        public global::DB.GoalTypes GoalType;
        public TimeSpan GoalTotalDuration;
        public bool IsVip;
        public ValuesList ValuesList = new ValuesList();
        public SubGoalFlags Type;
    }

    public class DailyGoalDescription : GoalDescription
    {
    }

    public class WeeklyGoalDescription : GoalDescription
    {
    }

    public class MonthlyGoalDescription : GoalDescription
    {
    }

    /// <summary>A goal of the running event: the event's id and name, how often it refreshes and the points it gives.</summary>
    public class EventGoalDescription
    {
        public int EventId;
        public string EventName = "";
        public int GoalType;
        public ValuesList ValuesList = new ValuesList();
        public TimeSpan? RefreshTime;
        public int RewardPointsValue;
    }

    /// <summary>The kinds of event whose name the goal manager looks up.</summary>
    public static class EventType
    {
        public const string STR = "STR";
    }

    /// <summary>The marks an event's name carries: the pool its goals go to, or its kind.</summary>
    public enum EventFlags
    {
        DAILY,
        WEEKLY,
        STR
    }
}
