using System.Collections.Generic;
using System.Linq;
using Game;

namespace UserInterface.Menus.HRGameOver
{
    /// <summary>
    /// One board's values by player id: the local player's row ("player") is the profile's field of
    /// the board's name; the other rows are the board's fetched scores.
    /// </summary>
    public class LeaderBoardGroup
    {
        private const string PLAYER = "player";

        private readonly string name;
        private readonly Dictionary<string, long> values = new Dictionary<string, long>();

        public LeaderBoardGroup(string name)
        {
            this.name = name;
        }

        /// <param name="scores">The board's other rows; null when none were fetched.</param>
        public void UpdateValues(BBRPlayerProfileData gameData, LeaderBoardEntry[] scores)
        {
            values.Clear();
            if (scores != null)
                foreach (LeaderBoardEntry entry in scores)
                    values[entry.playerId] = entry.value;
            values[PLAYER] = gameData.GetFieldValue(name);
        }

        /// <summary>1 + the rows with a higher value; 0 for an id the board doesn't hold.</summary>
        public long GetRank(string id)
        {
            if (!values.TryGetValue(id, out long value))
                return 0;
            return 1 + values.Values.Count(v => v > value);
        }
    }
}
