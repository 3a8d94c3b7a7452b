/*
 * Static events for a royal round: score timer start and updates, result updates, local round end,
 * winners, global results and a cheat result map. Being static, handlers stay attached until
 * removed.
 */
using Game;
using System;
using System.Collections.Generic;

namespace UserInterface.HUD
{
    public class RoundGameEvents
    {
        public static event Action<Dictionary<string, string>> CheatMatchResult;

        public static event Action GlobalRoundResults;

        public static event Action<List<PlayerRoyalInfo>> RoundWinnersAssigned;

        public static event Action<List<string>> ShowLocalRoundEnd;

        public static event Action<List<string>, int, int> ShowRoundResults;

        public static event Action<int> StartScoreTimer;

        public static event Action<List<string>> UpdateResults;

        public static event Action<int> UpdateTimer;
    }
}
