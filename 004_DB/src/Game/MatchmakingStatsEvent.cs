/*
 * Analytics event for a matchmaking step, with static fields carrying state from an attempt event
 * to a later result event. An attempt records the start time, a one-based group and iteration, and
 * a new match id. A result reports the elapsed milliseconds and reuses those stored values, so it
 * describes the most recent attempt.
 */
using System;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Game
{
    public class MatchmakingStatsEvent : BaseAnalyticEvent
    {
        public override string GetEventName => AnalyticsManager.k_EventMatchmakingStats;
        static string agg = AnalyticsManager.k_AggregateAnyStep;
        /// <summary>
        /// Static, so shared by every instance; these fields hold the values from the last attempt
        /// event.
        /// </summary>
        static uint match_group = 0;
        static uint search_iteration = 0;
        static DateTime time_spend;

        public static string match_guid { get; private set; }

        public MatchmakingStatsEvent(string state,
                                     string game_mode,
                                     uint group = 0,
                                     uint iteration = 0,
                                     uint bots_added = 0,
                                     string reason = "") : base()
        {
            AddParam(AnalyticsManager.k_ParamMatchmakingState, state);
            AddParam(AnalyticsManager.k_ParamGameMode, game_mode);

            if (state == AnalyticsManager.k_ParamMatchmakingAttempt)
            {
                time_spend = DateTime.UtcNow;
                // Incoming values are zero-based; group 0 and iteration 2 are logged as 1 and 3.
                AddParam(AnalyticsManager.k_ParamMatchmakingGroup, group + 1);
                AddParam(AnalyticsManager.k_ParamMatchmakingIteration, iteration + 1);
                match_group = group + 1;
                search_iteration = iteration + 1;
                AddParam(AnalyticsManager.k_ParamMatchId, AnalyticsManager.GenerateEncryptedGuid());
            }
            else if (state == AnalyticsManager.k_ParamMatchmakingResult)
            {
                agg = AnalyticsManager.k_AggregateLast;
                // Milliseconds since the last attempt; an attempt made 1.5 s earlier gives 1500.
                uint time_spend_ms = (uint)(DateTime.UtcNow - time_spend).TotalMilliseconds;
                AddParam(AnalyticsManager.k_ParamMatchmakingTimeSpend, time_spend_ms);
                AddParam(AnalyticsManager.k_ParamMatchmakingGroup, match_group);
                AddParam(AnalyticsManager.k_ParamMatchmakingIteration, search_iteration);

                AddParam(AnalyticsManager.k_ParamMatchId, match_guid);
                AddParam(AnalyticsManager.k_ParamMatchmakingBotsAdded, bots_added);
                // The reason is written only when it is non-empty; states other than attempt and
                // result get just state and mode.
                if (!string.IsNullOrEmpty(reason))
                {
                    AddParam(AnalyticsManager.k_ParamReason, reason);
                }
            }

            if (state == AnalyticsManager.k_ParamMatchmakingAttempt)
            {
                // Read back from eventData, so the id generated above is the one the next result
                // event reports.
                match_guid = (string)eventData[AnalyticsManager.k_ParamMatchId];
            }
        }
    }
}
