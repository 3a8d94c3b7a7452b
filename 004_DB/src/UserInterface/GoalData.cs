/*
 * Holds UI-side data for daily rewards and goals: a reward's id, quantity, type, custom name and
 * claimed/locked flags, and a goal's type, name, target, progress, claim state, regular and event
 * reward pairs and description id. GoalData orders by id so collections of goals can be sorted.
 */
namespace UserInterface
{
    using DB;
    using Game;
    using Ixtarex.Engine;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public struct DailyRewardData
    {
        public int id;
        public int quantity;
        public GoalRewardTypes type;
        public AthleteCustomizationElement.ID customName;
        public bool m_claimed;
        public bool m_locked;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DailyRewardData(DailyReward d)
        {
            this = new DailyRewardData();
        }
    }

    public partial struct GoalData : IComparable
    {
        public int id;
        public GoalType goalType;
        public string goalName;
        public int targetValue;
        public int progressValue;
        public bool isClaimed;
        public KeyValuePair<GoalRewardTypes, int> regularReward;
        public KeyValuePair<GoalRewardTypes, int> eventReward;
        public LocId desc;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GoalData(global::Game.Goal g)
        {
            this = new GoalData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetReward(KeyValuePair<GoalRewardTypes, int> rew)
        {
        }

        /// <summary>By id.</summary>
        public int CompareTo(object obj)
        {
            // Ascending id: ids 3 against 7 gives a negative result, so 3 sorts first; a null or
            // non-GoalData argument yields -1, placing this value before it.
            return obj is GoalData other ? id.CompareTo(other.id) : -1;
        }
    }
}
