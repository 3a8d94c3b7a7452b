/*
 * Holds the royal HUD menu's shared state: its own player's id, rank and score, the opponents'
 * ids, and scoreboard, sound-effect and feature-switch records, each created with the menu so none
 * is null until replaced. GameObject looks up the client world's root, and the Hide and
 * ShowRoundResults overloads pass fixed values on to their fuller forms.
 */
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

        /// <summary>The client world's scene: the royal HUD finds its scene markers in it by name.</summary>
        private Ixtarex.Engine.GameObject GameObject
        {
            // Each step is null-conditional, so this yields null instead of throwing when there is
            // no application instance or no world yet; callers looking up markers by name must
            // check for null.
            get { return Ixtarex.Engine.GameApplication.Instance?.World?.Root; }
        }

        /// <summary>Closes the HUD; without a transition it goes at once.</summary>
        public void Hide(bool takeTransition)
        {
            // Both values of takeTransition reach the same call, Hide with a null next menu.
            Hide((Type)null);
        }

        /// <summary>The round's results for the time given, with no player dropped and no final score pending.</summary>
        private void ShowRoundResults(int screenTime)
        {
            // Worked: ShowRoundResults(5) calls ShowRoundResults(emptyList, 5, 0); the list is new
            // on each call, so no two calls share it.
            ShowRoundResults(new List<string>(), screenTime, 0);
        }

        public void ResumeTimer(Timer roundScoreTimer, Action<object, EventArgs> roundScoreTimer_Tick)
        {
        }

        public int ChangeFinalScoreDelay { get; set; }

        public Action OnFirstBatStarted { get; set; }

        public object UIEventsHandler { get; set; }

        /// <summary>
        /// Starts as a fresh record, so currentRank and score read 0 and playerId null until set.
        /// </summary>
        public KMyPlayerIdData kMyPlayerId { get; set; } = new KMyPlayerIdData();

        public KRoyaleScoreboardData kRoyaleScoreboard { get; set; } = new KRoyaleScoreboardData();

        public KUtilitySFXData kUtilitySFX { get; set; } = new KUtilitySFXData();

        public KUxlConfigurationData kUxlConfiguration { get; set; } = new KUxlConfigurationData();

        /// <summary>
        /// Starts empty, not null, so it can be enumerated before any opponent is added.
        /// </summary>
        public List<string> opponentsId { get; set; } = new List<string>();

        public class KMyPlayerIdData
        {
            public int currentRank { get; set; }

            public string playerId { get; set; }

            public int score { get; set; }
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
            /// <summary>
            /// Plain flags that default to false until set.
            /// </summary>
            public bool multiplier { get; set; }

            public bool streak { get; set; }
        }
    }
}
