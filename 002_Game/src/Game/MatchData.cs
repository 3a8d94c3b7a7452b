using System.Collections.Generic;
using System.Linq;

namespace Game
{
    /// <summary>
    /// The royal match's data as its HUD reads it (HUD/HUDBBRoyalMenu, through GameBridge.MatchData): the players by
    /// id, their scores, the local player's and the field's names, the stadium card, each row's random seed.
    /// </summary>
    public class MatchData
    {
        /// <summary>A row's random numbers start from its seed.</summary>
        public class SeededRandom
        {
            public int StartSeed;
        }

        /// <summary>The royal rounds have ten players.</summary>
        public const int PLAYERS = 10;

        public MatchDataState DataStateObject { get; set; } = new MatchDataState();

        public Dictionary<string, PlayerRoyalInfo> PlResults { get; } = new Dictionary<string, PlayerRoyalInfo>();

        public Dictionary<string, int> RoyalScores { get; } = new Dictionary<string, int>();

        public SeededRandom[] PlayerRandom { get; } = Enumerable.Range(0, PLAYERS).Select(i => new SeededRandom()).ToArray();

        public string playerName;

        public string fieldName;

        public string stadiumCardPath;

        public bool m_roundDataFlag;

        public bool roundScorebard;

        /// <summary>The players' scores, the best first (equal scores keep the players' order).</summary>
        public List<KeyValuePair<string, int>> GetRoyalScores()
        {
            return RoyalScores.OrderByDescending(score => score.Value).ToList();
        }

        public List<PlayerRoyalInfo> GetRoyalPlayers()
        {
            return PlResults.Values.ToList();
        }

        /// <summary>A player's "name" or "avatar"; null for an unknown player or field.</summary>
        public string GetPlayerInformation(string playerId, string field)
        {
            if (playerId == null || !PlResults.TryGetValue(playerId, out var info))
                return null;
            switch (field)
            {
                case "name": return info.name;
                case "avatar": return info.avatar;
                default: return null;
            }
        }

        /// <summary>A time in seconds as m:ss (75 gives 1:15).</summary>
        public static string FormatTime(int seconds)
        {
            return (seconds / 60) + ":" + (seconds % 60).ToString("00");
        }

        /// <summary>The avatar's image name of an avatar id (the id names the image).</summary>
        public static string GetAvatarFromId(string avatarId)
        {
            return avatarId;
        }
    }
}
