/*
 * Analytics event named LeagueProgressionEvent that records a league name and a day count, both
 * passed to AddParameter as strings.
 */
using Ixtarex.Perfmon;
using Ixtarex.Util;

namespace Game
{
    public class LeagueProgressionEvent : BaseAnalyticEvent
    {
        public override string GetEventName
        {
            get
            {
                return "LeagueProgressionEvent";
            }
        }

        public LeagueProgressionEvent(string league, int days)
        {
            AddParameter("league", league.ToString());
            AddParameter("days", days.ToString());
        }
    }
}
