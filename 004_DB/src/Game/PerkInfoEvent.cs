/*
 * Analytics event named PerkInfoEvent that describes a perk action for an athlete in a match; its
 * constructor adds seven parameters and converts the integers to strings.
 */
using Ixtarex.Perfmon;
using Ixtarex.Util;

namespace Game
{
    public class PerkInfoEvent : BaseAnalyticEvent
    {
        public override string GetEventName
        {
            get
            {
                return "PerkInfoEvent";
            }
        }

        /// <summary>
        /// Passing null for any string argument throws NullReferenceException at its ToString call.
        /// </summary>
        public PerkInfoEvent(string athlete_id, string action, string perk, int level, int amount, int pitches, string match_guid)
        {
            AddParameter("athlete_id", athlete_id.ToString());
            AddParameter("action", action.ToString());
            AddParameter("perk", perk.ToString());
            AddParameter("level", level.ToString());
            AddParameter("amount", amount.ToString());
            AddParameter("pitches", pitches.ToString());
            AddParameter("match_guid", match_guid.ToString());
        }
    }
}
