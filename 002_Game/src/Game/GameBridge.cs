/*
 * Gathers the events that carry baseball match state between game code and the HUD, plus a few
 * match flags and the shared MatchData. Instance-scoped events, including the Ballistic ones, are
 * reached through GameBridge.Instance, while static events belong to the type itself and so
 * outlive any replacement of Instance. Instance is built during type initialization and has a
 * public setter, so a subscriber attached to one instance's events stops hearing them once another
 * instance is assigned. Events can only be raised from inside this class; outside code can only
 * add or remove handlers.
 */
using System;
using UserInterface;
using UserInterface.BridgeTypes;

namespace Game
{
    public class GameBridge
    {
        /// <summary>
        /// Several Ballistic instance events share their delegate signature with a static event;
        /// for example, BallisticCommentaryBoxShow and CommentaryBoxRequested both take
        /// CommentaryData and a bool.
        /// </summary>
        public event Action<object> BallisticBatterStatsShown;

        public event Action<GameBridgeComponent.BattingControlsType> BallisticBattingControlsChange;

        public event Action<CommentaryData, bool> BallisticCommentaryBoxShow;

        public event Action<object> BallisticFixedScorebaord;

        public event Action<GameUIStateType, bool> BallisticGameUISet;

        public event Action BallisticHitReplayHide;

        public event Action<HitReplayData> BallisticHitReplayShow;

        public event Action<object> BallisticPitchControls;

        public event Action<object, object> BallisticPitcherStatsShown;

        public event Action<object> BallisticPitchingBall;

        public event Action<object> BallisticPitchingZone;

        public event Action<MenuType, object> BallisticShowMenuRequested;

        public event Action<bool> BallisticShowResultScoreboard;

        public event Action<bool> BallisticStatsHide;

        /// <summary>
        /// Static events keep every handler reachable for the life of the process, so an object
        /// that subscribes must unsubscribe or it can't be collected.
        /// </summary>
        public static event Action<GameBridgeComponent.BatType> BatConfirmed;

        /// <summary>
        /// These events pass the game event, the sender's SharedObjectId and the event's arguments,
        /// in that order.
        /// </summary>
        public static event Action<GameEvent, SharedObjectId, GameEventArgs> BatterBall;

        public static event Action<GameEvent, SharedObjectId, GameEventArgs> BatterHomerun;

        public static event Action<object> BatterStatsShown;

        public static event Action<GameEvent, SharedObjectId, GameEventArgs> BatterStrike;

        public static event Action<GameEvent, SharedObjectId, GameEventArgs> BatterStrikeOut;

        public static event Action<GameBridgeComponent.BattingControlsType> BattingControlsChanged;

        public static event Action<CommentaryData, bool> CommentaryBoxRequested;

        public static event Action ConnectionLost;

        public event Action<object> DumpBallisticPitchingBall;

        public static event Action<string> GameQuit;

        public static event Action<GameUIStateType, bool> GameUIStateChange;

        public static event Action HideHitReplayRequested;

        public static event Action<HitReplayData> HitReplayRequested;

        public static event Action MatchConceded;

        public event Action MatchSetUpCompleted;

        public static event Action MultiplierDataChanged;

        public static event Action<GameEvent, SharedObjectId, GameEventArgs> PitcherReady;

        public static event Action<object, object> PitcherStatsShown;

        public static event Action ScoreboardDataChanged;

        public static event Action<MenuType, object> ShowMenuRequested;

        public static event Action<bool> StatsHidden;

        public static event Action StreakDataChanged;

        public static event Action SwingsLeftDataChanged;

        public static event Action UserExited;

        public void DispatchStartMatchEvent()
        {
        }

        public static GameBridge.GetSettingsComponentResult GetSettingsComponent()
        {
            return default;
        }

        public void OnUIReady()
        {
        }

        public void RegisterHUDDisplayed()
        {
        }

        public void SetLastUpdatedMatch(object id)
        {
        }

        /// <summary>
        /// Assigning null here makes every access through Instance throw NullReferenceException.
        /// </summary>
        public static GameBridge Instance { get; set; } = new GameBridge();

        /// <summary>The royal match's data (its HUD reads it).</summary>
        public MatchData MatchData { get; set; } = new MatchData();

        /// <summary>The match's end, as the baseball HUD hears it (event, sender, args).</summary>
        public static event Action<GameEvent, SharedObjectId, GameEventArgs> MatchEnded;

        /// <summary>A server-side match event the baseball HUD hears (event, sender, args).</summary>
        public static event Action<GameEvent, SharedObjectId, GameEventArgs> ServerEventHappened;

        /// <summary>
        /// These flags are plain auto-properties with no change notification, and they start false.
        /// </summary>
        public bool betweenBattlesShown { get; set; }

        public bool isBronzeTieBreaker { get; set; }

        public bool isGameMuted { get; set; }

        public class GetSettingsComponentResult
        {
            public object GetAvatarNameBySize(int value0)
            {
                return default;
            }
        }
    }
}
