using Ixtarex.Engine.UI.Flash.Display;
using System;
using System.Collections.Generic;

namespace UserInterface.HUD
{
    partial class HUDBBRoyalMenu
    {
        public List<string> GetRoyalPlayerList()
        {
            return default;
        }

        public void RemoveGameListeners()
        {
        }

        public void RemoveTimers()
        {
        }

        public void ResumeTimer(Timer roundScoreTimer, Action<object, EventArgs> roundScoreTimer_Tick)
        {
        }

        public int ChangeFinalScoreDelay { get; set; }

        public Action OnFirstBatStarted { get; set; }

        public object UIEventsHandler { get; set; }

        public object kMyPlayerId { get; set; }

        public object kRoyaleScoreboard { get; set; }

        public object kUtilitySFX { get; set; }

        public object kUxlConfiguration { get; set; }

        public object opponentsId { get; set; }

        public class KMyPlayerIdData
        {
            public int currentRank { get; set; }

            public string playerId { get; set; }

            public object score { get; set; }
        }

        public class KRoyaleScoreboardData
        {
            public object id { get; set; }
        }

        public class KUtilitySFXData
        {
            public object BR_ANALYTICS_REPLAY { get; set; }

            public object MATCH_BRONZE_LOOP { get; set; }
        }

        public class KUxlConfigurationData
        {
            public bool multiplier { get; set; }

            public bool streak { get; set; }
        }
    }
}
