/*
 * Serializable records. BallisticBashRoyalData keeps integer score totals, best round and single
 * scores, and a win count. PlayerRoyalInfo identifies one participant by id, name, avatar path and
 * whether it is a real player, through set-only properties. Each type has a parameterless
 * constructor and one taking another instance of the same type.
 */
using Ixtarex.Engine;
using Ixtarex.Util.Serialization.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Game
{
    [Serializable]
    public class BallisticBashRoyalData
    {
        public int totalScore;
        public int bestRoundScore;
        public int bestSingleScore;
        public int winCount;

        public BallisticBashRoyalData(BallisticBashRoyalData other)
        {
        }

        public BallisticBashRoyalData()
        {
        }
    }

    [Serializable]
    public partial class PlayerRoyalInfo
    {
        string playerId;
        string playerName;
        string playerAvatarPath;
        bool isRealPlayer;

        public PlayerRoyalInfo()
        {
        }

        public PlayerRoyalInfo(PlayerRoyalInfo other)
        {
        }

        public string PlayerId { set { playerId = value; } }
        public string PlayerName { set { playerName = value; } }
        public string PlayerAvatarPath { set { playerAvatarPath = value; } }
        public bool IsRealPlayer { set { isRealPlayer = value; } }
    }
}
