/*
 * Analytics event named TLEGoalsInfo that records an action, a goals id and a goals type as three
 * string parameters, added in constructor order.
 */
using Ixtarex.Perfmon;
using Ixtarex.Util;

namespace Game
{
    public class TLEGoalsInfo : BaseAnalyticEvent
    {
        public override string GetEventName
        {
            get
            {
                return "TLEGoalsInfo";
            }
        }

        public TLEGoalsInfo(string tle_action, string tle_goals_id, string tle_goals_type)
        {
            AddParameter("tle_action", tle_action.ToString());
            AddParameter("tle_goals_id", tle_goals_id.ToString());
            AddParameter("tle_goals_type", tle_goals_type.ToString());
        }
    }
}
