/*
 * Analytics event for a finished match. The constructor writes mode, match id, result, league,
 * stars and time spent into eventData, and the base constructor has already cached the common data
 * that Log merges in.
 */
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Game
{
    public class MatchResultEvent : BaseAnalyticEvent
    {
        public override string GetEventName => AnalyticsManager.k_EventMatchResult;

        public MatchResultEvent(string game_mode,
                                string match_guid,
                                string game_result,
                                uint career_league,
                                uint stars_earned,
                                uint time_spend_seconds) : base()
        {
            AddParam(AnalyticsManager.k_ParamGameMode, game_mode);
            AddParam(AnalyticsManager.k_ParamMatchId, match_guid);
            // Unlike the other params, this one stores a fixed constant as its value rather than a
            // constructor argument.
            AddParam(AnalyticsManager.k_ParamEventData, AnalyticsManager.k_ParamPlayerData);
            AddParam(AnalyticsManager.k_ParamResult, game_result);
            AddParam(AnalyticsManager.k_ParamCareerLeague, career_league);
            AddParam(AnalyticsManager.k_ParamStarsEarned, stars_earned);
            AddParam(AnalyticsManager.k_ParamTimeSpendSeconds, time_spend_seconds);
        }
    }
}
