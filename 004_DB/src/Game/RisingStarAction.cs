/*
 * Analytics event named RisingStarAction that records an athlete id, an action and an evolve tier
 * as three string parameters, added in constructor order.
 */
using Ixtarex.Perfmon;
using Ixtarex.Util;

namespace Game
{
    public class RisingStarAction : BaseAnalyticEvent
    {
        public override string GetEventName
        {
            get
            {
                return "RisingStarAction";
            }
        }

        public RisingStarAction(string athlete_id, string action, string evolve_tier)
        {
            AddParameter("athlete_id", athlete_id.ToString());
            AddParameter("action", action.ToString());
            AddParameter("evolve_tier", evolve_tier.ToString());
        }
    }
}
