/*
 * One value per player for the results screen; the constructor stores rank and kills as the plain
 * ints it is given.
 */
namespace UserInterface.BridgeTypes
{
    /// <summary>One player's line of the match results.</summary>
    public struct MatchResult
    {
        public string name;
        public string icon;
        public int rank;
        public int kills;

        public MatchResult(string name, string icon, int rank, int kills)
        {
            this.name = name;
            this.icon = icon;
            this.rank = rank;
            this.kills = kills;
        }
    }
}
