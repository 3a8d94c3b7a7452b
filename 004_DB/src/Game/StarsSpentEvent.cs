/*
 * Analytics event for stars spent; it writes the amount, evolve tier, athlete, club and field
 * position into eventData when constructed.
 */
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Game
{
    public class StarsSpentEvent : BaseAnalyticEvent
    {
        public override string GetEventName => AnalyticsManager.k_EventStarsSpent;

        public StarsSpentEvent(int stars_spent,
                                string evolve_tier,
                                string athlete_id,
                                string club_id,
                                string field_position) : base()
        {
            // The amount is a signed int, so a negative value is passed through as is.
            AddParam(AnalyticsManager.k_ParamStarsSpent, stars_spent);
            AddParam(AnalyticsManager.k_ParamEvolveTier, evolve_tier);
            AddParam(AnalyticsManager.k_ParamAthleteId, athlete_id);
            AddParam(AnalyticsManager.k_ParamClub, club_id);
            AddParam(AnalyticsManager.k_ParamFieldPosition, field_position);
        }
    }
}
