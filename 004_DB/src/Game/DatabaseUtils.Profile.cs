/*
 * Looks up, in the database's ranks and team stages, the highest entry that a player's count
 * reaches. The rank look-up sorts a copy of the ranks by required points and returns the reached
 * rank with its neighbours. The team-stage look-up scans for the stage with the largest star
 * requirement not above the count. Both give null when nothing is reached or the database is
 * missing.
 */
using System.Collections.Generic;

using DB;
using TeamStatsInfo = UserInterface.Core.Utils.TeamStatsInfo;

namespace Game
{
    /// <summary>The profile screen's look-ups: the rank a number of rank points reaches, and the team stage a
    /// number of team stars reaches (null when none is reached).</summary>
    public partial class DatabaseUtils
    {
        public partial class RankInfo
        {
            public string rankName => currentRank?.m_screenName;
            public string profileName => currentRank?.m_screenNameShort;
            public string Name => rankName;
            /// <summary>The frame of the rank icon clip.</summary>
            public string rank => currentRank?.m_rankIconFrame;
        }

        public RankInfo GetRankQualificationByCTS(int rankPoints)
        {
            // A copy, so the sort leaves the database's own list in its order.
            List<Rank> ranks = new List<Rank>(database?.m_ranks ?? new List<Rank>());
            ranks.Sort((a, b) => a.m_requiredRankPoints.CompareTo(b.m_requiredRankPoints));
            // Example: requirements 0, 100 and 250 with 120 points give index 1, so the previous
            // rank is the 0 one and the next is the 250 one.
            int reached = ranks.FindLastIndex(r => r.m_requiredRankPoints <= rankPoints);
            if (reached < 0)
                return null;
            return new RankInfo
            {
                previousRank = reached > 0 ? ranks[reached - 1] : null,
                currentRank = ranks[reached],
                nextRank = reached + 1 < ranks.Count ? ranks[reached + 1] : null,
            };
        }

        public TeamStatsInfo GetTeamQualificationLevel(int teamStars)
        {
            TeamStage reached = null;
            foreach (TeamStage stage in database?.m_teamStages ?? new List<TeamStage>())
            {
                // On equal star requirements, the strict comparison keeps the first such stage in
                // list order.
                if (stage.m_earnedTeamStars <= teamStars && (reached == null || stage.m_earnedTeamStars > reached.m_earnedTeamStars))
                    reached = stage;
            }
            return reached == null ? null : new TeamStatsInfo { statsTitle = reached.m_titleText };
        }
    }
}
