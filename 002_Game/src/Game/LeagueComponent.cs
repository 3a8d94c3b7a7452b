using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// A player's PVP league, on the profile object: the division whose trophy range holds the
    /// player's trophies (the divisions are the rows of Table in the workbook DatabasePath), the best
    /// one reached, the trophies reset when a season starts and the league's rewards when it ends.
    /// </summary>
    [Component("Game Specific/MetaGame/League", false)]
    public class LeagueComponent : UserComponentBase
    {
        public class Divisions : GenericTable<int, PVPLeagueDivision>
        {
        }

        public string DatabasePath { get; set; }

        public string Table { get; set; }

        public int PVPLeagueId { get; private set; } = 1;

        public int MaxLeagueId { get; private set; } = 1;

        PlayerProfileComponent Profile
        {
            get { return GameObject.GetComponent<PlayerProfileComponent>(); }
        }

        IEnumerable<PVPLeagueDivision> DivisionsByTrophies
        {
            get
            {
                var table = PerUserDatabase.GetDatabase(DatabasePath, FedId, false)?.GetTable<Divisions>(Table);
                return table == null ? Enumerable.Empty<PVPLeagueDivision>() : table.OrderBy(x => x.TrophiesMin);
            }
        }

        /// <summary>Moves the player to the last division whose minimum the trophies reach.</summary>
        public void OnGentleTrophiesChanged()
        {
            int trophies = Profile.GentleTrophies;
            var division = DivisionsByTrophies.LastOrDefault(x => trophies >= x.TrophiesMin);
            PVPLeagueId = division?.Id ?? 1;
            if (PVPLeagueId > MaxLeagueId)
                MaxLeagueId = PVPLeagueId;
        }

        public void OnPVPSeasonStarted(SeasonData season)
        {
            Profile.GentleTrophies = season.SeasonEvent.TrophiesResetTo;
        }

        /// <summary>Gives the player the rewards of its league for the season; true once given.</summary>
        public bool OnPVPSeasonEnded(SeasonData season)
        {
            var profile = Profile;
            foreach (var reward in season.SeasonEvent.GetLeagueRewards(PVPLeagueId))
                RewardHelper.CreateRewardItem(reward.Item, reward.Quantity, GameTrackingComponent.IncomeSource.LEADERBOARD_REWARD_RECEIVED).Claim(World, profile);
            return true;
        }
    }
}
