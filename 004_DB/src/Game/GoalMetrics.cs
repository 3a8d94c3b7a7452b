using System.Collections.Generic;
using Ixtarex.Engine;

namespace Game
{
    /// <summary>The goal metric events.</summary>
    public static class GoalMetricsEvent
    {
        public enum EVENT_SUBTYPES
        {
            TRACK_GENERATED_GOAL,
            TRACK_CLAIMED_GOAL
        }
    }

    /// <summary>One goal metric: its kind, the goal type's name, the pool and its values by name.</summary>
    public class GoalMetricsEventType
    {
        public readonly GoalMetricsEvent.EVENT_SUBTYPES EventSubtype;
        public string MetricName;
        public int Subtype;
        public readonly Dictionary<string, int> Metrics = new Dictionary<string, int>();

        public GoalMetricsEventType(GoalMetricsEvent.EVENT_SUBTYPES eventSubtype)
        {
            EventSubtype = eventSubtype;
        }

        public void SetMetricName(string name)
        {
            MetricName = name;
        }

        public void setSubtype(int subtype)
        {
            Subtype = subtype;
        }

        public void SetMetrics(string key, int value)
        {
            Metrics[key] = value;
        }
    }

    /// <summary>The names the goal metrics are sent under.</summary>
    public static class GoalsTrackingHelper
    {
        public const string GOAL_EVENT_TYPE = "goal_event_type";

        public static string ReturnGoalTypeName(int goalType)
        {
            return ((global::DB.GoalTypes)goalType).ToString();
        }
    }

    /// <summary>The baseball metrics manager. No analytics service is here: a metric is written to the log.</summary>
    public class BBRMetricsManagerComponent
    {
        public static BBRMetricsManagerComponent Instance { get; } = new BBRMetricsManagerComponent();

        public void SubmitDataSaver(GoalMetricsEventType metric)
        {
            Log.Info("[analytics] {0} {1} pool {2} {3}", metric.EventSubtype, metric.MetricName, metric.Subtype,
                string.Join(", ", metric.Metrics));
        }
    }
}
