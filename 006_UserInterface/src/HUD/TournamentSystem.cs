using System.Collections.Generic;
using Game;

namespace UserInterface.HUD
{
    /// <summary>The royal tournament's standings as the HUD reads them: each player with its score, best first.</summary>
    public class TournamentSystem
    {
        private readonly List<KeyValuePair<PlayerRoyalInfo, int>> finalRankings = new List<KeyValuePair<PlayerRoyalInfo, int>>();

        /// <summary>The standings from the given place on (the players below the first ones); the flag is not read.</summary>
        public List<KeyValuePair<PlayerRoyalInfo, int>> GetFinalRankings(int from, bool value1)
        {
            return finalRankings.GetRange(System.Math.Min(from, finalRankings.Count), System.Math.Max(0, finalRankings.Count - from));
        }
    }
}
