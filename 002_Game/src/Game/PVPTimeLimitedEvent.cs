/*
 * Defines two types. SeasonData is the profile's record of a PvP season: it wraps a LivePVPEvent
 * with an active flag and forwards the event's id, revision and leaderboard id. LivePVPEvent is
 * the PvP event itself, and it reads the trophy reset value, the banner and per-league reward
 * lists from its template.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.OnlinePlatform;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// The forwarding getters read through SeasonEvent, so it must be set before Id, Revision or
    /// LeaderboardId are used.
    /// </summary>
    public class SeasonData
    {
        public string Id
        {
            get { return SeasonEvent.Id; }
        }

        public int Revision
        {
            get { return SeasonEvent.Revision; }
        }

        public string LeaderboardId
        {
            get { return SeasonEvent.LeaderboardId; }
        }

        public bool IsActive { get; set; }

        public LivePVPEvent SeasonEvent { get; set; }

        /// <summary>
        /// Leaves SeasonEvent unset and IsActive false.
        /// </summary>
        public SeasonData() { }

        /// <summary>
        /// New records default to active; ProcessNewEvents passes false for a season stored while
        /// another one is running.
        /// </summary>
        public SeasonData(LivePVPEvent operationEvent, bool isActive = true)
        {
            this.SeasonEvent = operationEvent;
            this.IsActive = isActive;
        }
    }

    public class LivePVPEvent : BaseTimeLimitedEvent
    {
        /// <summary>
        /// Default banner path
        /// </summary>
        public static string DefaultBanner = "Menus/assets/png/main/EventImg.png";

        /// <summary>
        /// Trophies to set after the current event ends and the new one starts.
        /// </summary>
        public int TrophiesResetTo { get; set; } = 1500;

        /// <summary>
        /// Path to the menu banner for the event.
        /// </summary>
        public DownloadableAsset MenuBanner { get; set; } = string.Empty;

        /// <summary>
        /// Rewards for each league.
        /// </summary>
        public List<List<Reward>> RewardsByLeague { get; set; } = new List<List<Reward>>(6);

        public override bool Initialize(SocialEvent e, int priority, JObject template)
        {
            bool result = base.Initialize(e, priority, template);

            // Template values replace the property initializers once the base initialization has
            // run.
            TrophiesResetTo = template.Value<int>("reset_trophies");
            MenuBanner = template.Value<string>("banner_menu");

            // leagues_config
            JArray leagues_config = template.Value<JArray>("leagues_config");

            // Each leagues_config entry is one league's reward array, appended in order, so index
            // 0 holds league 1. An entry that yields null is skipped, which shifts every later
            // league down one index.
            if (leagues_config != null)
            {
                foreach (var leagueConfig in leagues_config)
                {
                    var rewards = leagueConfig.Value<JArray>();
                    if (rewards != null)
                    {
                        RewardsByLeague.Add(rewards.Select(r => new Reward
                        {                        
                            Item = r.Value<string>("item"),
                            Quantity = r.Value<int>("quantity")
                        }).ToList());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// League ids are 1-based and clamped to at least 1. League 3 reads index 2 when at least
        /// three lists exist and otherwise gets an empty list. League 0 or below reads index 0, or
        /// gets an empty list when no lists exist.
        /// </summary>
        public List<Reward> GetLeagueRewards(int leagueId)
        {
            if (RewardsByLeague.Count < GameMath.Max(leagueId, 1))
            {
                return new List<Reward>();
            }
            else
            {
                return RewardsByLeague[GameMath.Max(leagueId - 1, 0)];
            }
        }

    }

}
