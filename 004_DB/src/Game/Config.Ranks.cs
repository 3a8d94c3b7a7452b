using System.Collections.Generic;
using System.Linq;
using DB;

namespace Game
{
    public static partial class Config
    {
        /// <summary>The names of the database's ranks from the lowest (fewest rank points) up: the results rank
        /// bar's label of a rank level.</summary>
        public static string[] REWARD_RANKS_STRING_IDS
        {
            get
            {
                return (Database.Instance?.m_ranks ?? new List<Rank>()).OrderBy(r => r.m_requiredRankPoints).Select(r => r.m_screenName).ToArray();
            }
        }
    }
}
