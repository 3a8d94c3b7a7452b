using System.Collections.Generic;

namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The trophies by id; asking for one not held yet makes it.</summary>
    public class TrophyDataController
    {
        private readonly Dictionary<string, Trophy> trophies = new Dictionary<string, Trophy>();

        public Trophy GetTrophySafely(string id)
        {
            if (!trophies.TryGetValue(id, out Trophy trophy))
                trophies[id] = trophy = new Trophy();
            return trophy;
        }
    }
}
