using System.Collections.Generic;

namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The results screens' leaderboard groups, one per board name, made on first ask.</summary>
    public class LeaderBoardManager
    {
        private readonly Dictionary<string, LeaderBoardGroup> groups = new Dictionary<string, LeaderBoardGroup>();

        public LeaderBoardGroup GetLeaderGroup(string name)
        {
            if (!groups.TryGetValue(name, out LeaderBoardGroup group))
                groups[name] = group = new LeaderBoardGroup(name);
            return group;
        }
    }
}
