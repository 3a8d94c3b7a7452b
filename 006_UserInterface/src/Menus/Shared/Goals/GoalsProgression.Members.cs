/*
 * Gives GoalsProgression its entry and alert animations, an event display switch, and the visual
 * parts it toggles. Those parts are the active, entry and state image visibility flags, an
 * animated icon with enter and idle plays, two royal state strings and a list of goal entries.
 * onFinished is an Action callback slot, and it and every part property start null.
 */
using System;

namespace UserInterface.Menus.Shared.Goals
{
    partial class GoalsProgression
    {
        public void AnimateAlerts()
        {
        }

        public void PlayEnter()
        {
        }

        public void ShowEvents(bool value0)
        {
        }

        public GoalsProgression.ActiveIconData activeIcon { get; set; }

        public GoalsProgression.AnimatedIconData animatedIcon { get; set; }

        public bool canShowDailyGift { get; set; }

        public GoalsProgression.EntryIconData entryIcon { get; set; }

        public GoalsProgression.GoalsListData goalsList { get; set; }

        public Action onFinished { get; set; }

        public GoalsProgression.RoyalAlertData royalAlert { get; set; }

        public GoalsProgression.RoyalLevelCompletedData royalLevelCompleted { get; set; }

        public GoalsProgression.StateImageData stateImage { get; set; }

        public class ActiveIconData
        {
            public bool visible { get; set; }
        }

        public class AnimatedIconData
        {
            public void PlayEnter()
            {
            }

            public void PlayIdle()
            {
            }
        }

        public class EntryIconData
        {
            public bool visible { get; set; }
        }

        /// <summary>The goal entries of the events container, in order; Count is how many it holds.</summary>
        public class GoalsListData : System.Collections.Generic.List<GoalsListData.GoalEntryData>
        {
            public class GoalEntryData
            {
                /// <summary>
                /// Changed only through SetData; it is null until the first call, and SetData(null)
                /// clears it again.
                /// </summary>
                public GoalData data { get; private set; }

                public void SetData(GoalData value)
                {
                    data = value;
                }
            }
        }

        public class RoyalAlertData
        {
            public string state { get; set; }
        }

        public class RoyalLevelCompletedData
        {
            public string state { get; set; }
        }

        public class StateImageData
        {
            public bool visible { get; set; }
        }
    }
}
