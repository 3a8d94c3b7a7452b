using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>The running event's goals as the goal manager reads them, and the time left of the event.</summary>
    public partial class EventManagerComponent
    {
        public static EventManagerComponent Instance
        {
            get { return Game.Instance.GetComponent<EventManagerComponent>(); }
        }

        /// <summary>The goals of the running event.</summary>
        public List<EventGoalDescription> GoalDescriptions { get; } = new List<EventGoalDescription>();

        /// <summary>The time from now to the end of the active event (zero with none).</summary>
        public TimeSpan TotalTimeTillEvent
        {
            get { return activeEvent == null ? TimeSpan.Zero : activeEvent.EndDate - DateTime.Now; }
        }

        /// <summary>The index of the event goal whose name holds this event name; -1 if none.</summary>
        public int GetRepIndex(string eventName)
        {
            return GoalDescriptions.FindIndex(d => d.EventName.Contains(eventName));
        }

        /// <summary>The index of the event goal with this goal id (GoalType.EVENT plus the event's id); -1 if none.</summary>
        public int GetGoalDescriptionIndex(int goalId)
        {
            return GoalDescriptions.FindIndex(d => (int)GoalType.EVENT + d.EventId == goalId);
        }
    }
}
