/*
 * Controls a round-based elimination match as the server-master deployment. It times each round,
 * detects the timeout, ranks players by the scores shown on the HUD, reports kicked players, and
 * adjusts the expertise level from how many players were eliminated. StartRoundTimer arms a
 * one-shot timer that enqueues StartNewRound on the main thread. OnUpdate counts the round clock
 * down; when it reaches zero it posts round-end messages. On other frames it broadcasts the local
 * player's state and, while in the round-end state, runs PlayersActivityCheck. Timer callbacks
 * hand their work to UnityMainThreadDispatcher instead of touching the player lists directly, and
 * EndRoyalMatch stops the timers and moves the game to the match result state.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Client;
using Ixtarex.Engine;
using Jeeves.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using UserInterface;
using static FairPlay.Constants;


namespace Game 
{
    [Aspect(Aspects.Performance | Aspects.FastAccess)]
    public partial class RoyalMatchController : ServerMatchController
    {
        /// <summary>
        /// Per-player lifecycle. AddRealPlayer moves Loading to Playing, Kicked makes
        /// PlayersActivityCheck report the player, and WaitingForNewRound marks a kick that is
        /// handled or pending.
        /// </summary>
        private enum PlayerState
        {
            Loading,
            Playing,
            WaitingForNewRound,
            Kicked
        }

        /// <summary>
        /// Broadcast by PlayerStateUpdate to the other players in the match; the properties are
        /// setters only because the struct is only filled in and sent.
        /// </summary>
        [Serializable]
        private struct PlayerStateMsg
        {
            private string sender;
            private PlayerState state;

            public string Sender { set => sender = value; }
            public PlayerState State { set => state = value; }
        }

        [Serializable]
        private struct PlayerDefaultAvatarMsg
        {
            private string sender;
            private string avatarPath;

            public string Sender { set => sender = value; }
            public string AvatarPath { set => avatarPath = value; }
        }

        /// <summary>
        /// A class, so code holding an entry from m_playerState can change State in place, as the
        /// network callback in PlayersActivityCheck does.
        /// </summary>
        private class PlayerStateEntry
        {
            private PlayerState state;

            public PlayerStateEntry()
            {
            }

            public PlayerStateEntry(PlayerStateEntry other)
            {
            }

            public PlayerState State { get => state; set => state = value; }
        }

        #region Vars&Props

        /// <summary>
        /// Resolved through DependingComponent on each access; AddListeners and RemoveListeners
        /// check it for null.
        /// </summary>
        public FederationOnlineSystem Federation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DependingComponent<FederationOnlineSystem>(); }
        }

        /// <summary>
        /// Keyed by player ID; entries are created or promoted to Playing by AddRealPlayer.
        /// </summary>
        private Dictionary<string, PlayerStateEntry> m_playerState = new Dictionary<string, PlayerStateEntry>();
        /// <summary>
        /// Rebuilt by SortResults from the HUD scores, highest score first.
        /// </summary>
        private List<KeyValuePair<string, int>> m_sortedResults = new List<KeyValuePair<string, int>>();

        /// <summary>
        /// Holds the local player once PostScores has reported their score, so the report is sent
        /// only once.
        /// </summary>
        private List<string> m_finishedPlayers = new List<string>();
        /// <summary>
        /// Players whose elimination has been reported; PlayersActivityCheck leaves them out of the
        /// active set.
        /// </summary>
        private List<string> m_loosedPlayers = new List<string>();
        /// <summary>
        /// Filled without duplicates by UpdateScoreboardAndKicked.
        /// </summary>
        private List<string> m_kickedPlayers = new List<string>();

        private bool m_gameFinished;
        private bool m_hadDisconnected = false;

        /// <summary>
        /// One-shot 2000 ms timer created on round timeout; paused and resumed with the app and
        /// released by EndRoyalMatch.
        /// </summary>
        private System.Timers.Timer m_roundResultsTimer = null;
        private bool m_roundTimeout = false;

        /// <summary>
        /// The setter marks the aspect dirty flag before storing the value.
        /// </summary>
        public bool IsRoundTimeout
        {
            get { return m_roundTimeout; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { Aspect_SetDirty(Dirty_m_roundTimeout); m_roundTimeout = value; }
        }

        /// <summary>
        /// Stopping a System.Timers.Timer and starting it again restarts the full interval, so time
        /// spent minimized is not counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAppMinimized()
        {
            if (m_roundResultsTimer != null)
                m_roundResultsTimer.Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAppResumed()
        {
            if (m_roundResultsTimer != null)
                m_roundResultsTimer.Start();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Paired with RemoveListeners, which runs in both OnDestroy and OnDeactivate. Removing a
        /// handler that is not subscribed has no effect, so running the removal twice is harmless.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
            if (UnityApp.instance != null)
            {
                UnityApp.instance.OnMinimized += OnAppMinimized;
                UnityApp.instance.OnResumed += OnAppResumed;
            }
            if (Federation != null)
                Federation.DisconnectedFromServer += Federation_DisconnectedFromServer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
            if (UnityApp.instance != null)
            {
                UnityApp.instance.OnMinimized -= OnAppMinimized;
                UnityApp.instance.OnResumed -= OnAppResumed;
            }
            if (Federation != null)
                Federation.DisconnectedFromServer -= Federation_DisconnectedFromServer;
        }

        /// <summary>
        /// The base init runs first, then listeners are attached, the clock is reset and stopped,
        /// and clearing the avatar cache is queued on the main thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init()
        {
            base.Init();
            AddListeners();
            m_elapsedGameTime = 0.0f;
            m_TimerState = MatchTimerState.STOP_TIMER;
            PrepareRoyalProfileData();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDestroy()
        {
            Logs.infoLog($"SWING RoyalMatchController.OnDestroy");
            RemoveListeners();
            base.OnDestroy();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnDeactivate()
        {
            RemoveListeners();
            base.OnDeactivate();
        }
        #endregion

        #region Start-End round
        /// <summary>
        /// Picks a random quote index in [0, Length) and writes its text into the shared config
        /// entry for CurrentRound. The round's GameTime is multiplied by 1000, so a GameTime of 60
        /// sets m_gameTime to 60000. The round number passed to PrepareForRound is the value before
        /// the post-increment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartNewRound()
        {
            Random rand = new Random();
            RoyalBashPrizesConfig roundThemes = gameWorld.gameData.config.royaleBashPrizesConfig;
            int themeIndex = rand.Next(0, roundThemes.RoyalQuotes.Length);
            DB.RoyalBashConfi roundConfig = World.Instance.gameData.config.royaleBashConfi[CurrentRound];
            roundConfig.TitleKey = roundThemes.RoyalQuotes[themeIndex].QuoteText;

            // StartRoundTimer re-arms the start timer and sets m_startNewRoyalRound;
            // StartNewRoyalRound clears that flag after this method returns, so the re-armed timer
            // fires without starting another round.
            StartRoundTimer();

            m_TimerState = MatchTimerState.START_TIMER;
            m_roundTimeout = false;
            m_gameTime = roundConfig.GameTime * 1000;
            m_ConstantStartTime = m_gameTime;

            Logs.infoLog($"SWING RoyalMatchController.StartNewRound currentRound {m_currentRound}, newRound {m_currentRound + 1}, lost player state count {m_kickedPlayers.Count}");
            PrepareForRound(m_localPlayerID, m_currentRound++);
            // The switch to PLAYING is deferred through PreDelayAction rather than done at once.
            PreDelayAction.Create(gameWorld, () => { ClientGameStateManager.SetNewState(gameWorld, GameStates.PLAYING); }, 1);
        }

        /// <summary>
        /// Stops the clock, marks the game finished, and stops and releases the results timer
        /// before posting the finish and hide messages. The move to MATCH_RESULT is deferred the
        /// same way as the move to PLAYING.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndRoyalMatch()
        {
            m_TimerState = MatchTimerState.STOP_TIMER;
            m_roundTimeout = false;
            m_gameFinished = true;

            if (m_roundResultsTimer != null)
            {
                m_roundResultsTimer.Stop();
                m_roundResultsTimer = null;
            }

            gameWorld.PostMessage(new HUDMessages.GameFinished
            {
            });

            gameWorld.PostMessage(new RoyalMessages.HideRoundResults
            {
            });

            PreDelayAction.Create(gameWorld, () => { ClientGameStateManager.SetNewState(gameWorld, GameStates.MATCH_RESULT); }, 1);
        }

        /// <summary>
        /// Sorts first, so the HUD always receives the scores in descending order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshRoundResults()
        {
            SortResults();
            Entity hud = gameWorld.FindEntityByTag("HUDManager");
            HUDManager hudManager = hud.FindComponent<HUDManager>();
            hudManager.RoyaleRoundScoreUpdate(gameWorld.gameData.config, m_sortedResults);
        }

        /// <summary>
        /// Sends the local player's score only after a round timeout, outside embedded matches, and
        /// only once per local player, tracked through m_finishedPlayers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PostScores()
        {
            Logs.infoLog($"SWING RoyalMatchController.PostScores");
            RefreshRoundResults();
            var gameController = World.Instance.gameData.FindComponent<GameControllerRoyal>();
            if (!m_finishedPlayers.Contains(m_localPlayerID) && IsRoundTimeout && !gameController.CurrentMatchController.IsEmbeddedMatch)
            {
                var scoreData = new JObject();
                scoreData["isPlayer"] = 1;
                scoreData["score"] = m_score;
                gameController.OnBashEndForPlayer(scoreData);
                m_finishedPlayers.Add(m_localPlayerID);
            }
        }

        /// <summary>
        /// Scores come from the HUD name-tag text for each ready player. A player whose text does
        /// not parse as an integer is left out; for example, "120", "95" and "--" give
        /// [(A,120),(B,95)]. List.Sort is not stable, so the order of tied scores is not
        /// guaranteed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortResults()
        {
            m_sortedResults.Clear();
            Entity hud = gameWorld.FindEntityByTag("HUDManager");
            HUDManager hudManager = hud.FindComponent<HUDManager>();
            var playersNameTagHandler = hudManager.PlayerNameTagHandler;
            var prioritaryText = playersNameTagHandler.GetPrioratyTextForPlayer(m_localPlayerID);
            foreach (var playerReadyInfo in m_readyPlayers)
            {
                var scoreString = prioritaryText[playerReadyInfo.PlayerID].PriorityText.text;
                int score = 0;
                if (int.TryParse(scoreString, out score))
                    m_sortedResults.Add(new KeyValuePair<string, int>(playerReadyInfo.PlayerID, score));
            }
            m_sortedResults.Sort((a, b) => b.Value.CompareTo(a.Value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisconectFromMatch()
        {
            m_gameFinished = true;
            EndRoyalMatch();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToMatchResult()
        {

        }

        #endregion

        #region Player Activity
        /// <summary>
        /// Elapsed is raised on a thread-pool thread, so the handling is enqueued on the main
        /// thread. The first firing stops and releases the timer, which makes it one-shot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RoundResultsTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            UnityMainThreadDispatcher.Instance().Enqueue(() =>
            {
                if (m_roundResultsTimer != null)
                {
                    m_roundResultsTimer.Stop();
                    m_roundResultsTimer = null;
                    return;
                }
            });
        }

        /// <summary>
        /// Splits the sorted results into active and lost players, then handles each active player
        /// whose state is Kicked. Embedded matches report the kick locally at once; online matches
        /// send a network request and wait for its answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PlayersActivityCheck()
        {
            var activePlayers = m_sortedResults.Where(result => !m_loosedPlayers.Contains(result.Key)).ToList();
            var lostPlayers = m_sortedResults.Where(result => m_loosedPlayers.Contains(result.Key)).ToList();
            var gameController = World.Instance.gameData.FindComponent<GameControllerRoyal>();

            foreach (var result in activePlayers)
            {
                if (m_playerState.GetValueOrDefault(result.Key)?.State == PlayerState.Kicked)
                {
                    // The other player is the first sorted entry that is not lost and not the
                    // kicked player; if none exists, FirstOrDefault yields a pair with a null Key.
                    var otherPlayer = m_sortedResults.FirstOrDefault(o => !lostPlayers.Contains(o) && o.Key != result.Key);
                    var playerInfo = m_sortedResults.FirstOrDefault(o => o.Key == result.Key);
                    var playerRoyalInfo = m_readyPlayers.FirstOrDefault(i => i.PlayerID == result.Key);

                    if (gameController.CurrentMatchController.IsEmbeddedMatch)
                    {
                        JArray playerStats = new JArray();

                        JObject kickedPlayer = new JObject();
                        kickedPlayer["Id"] = result.Key;
                        playerStats.Add(kickedPlayer);

                        JObject otherPlayerJson = new JObject();
                        otherPlayerJson["Id"] = otherPlayer.Key;
                        if (otherPlayer.Key == "Player")
                            otherPlayerJson["PlayerLego"] = gameWorld.gameData.CompactJSONAthleteData(false);
                        playerStats.Add(otherPlayerJson);

                        // A kicked player other than "Player" ends the match as a leaver;
                        // otherwise the royal end-match path runs with the same stats array.
                        if (result.Key != "Player")
                            gameController.EndMatchPlayerLeaved(playerStats);
                        else
                            gameController.RoyalPlayerEndMatch(playerStats);
                        m_loosedPlayers.Add(result.Key);
                        m_playerState[result.Key].State = PlayerState.WaitingForNewRound;
                    }
                    else
                    {
                        // Leaves Kicked while the request is pending, so only one request is sent.
                        m_playerState[result.Key].State = PlayerState.WaitingForNewRound;
                        // The request carries the kicked player's royale ID and the score taken
                        // from the sorted results.
                        var request = new Jeeves.Network.Requests.RoyalPlayerKickedRequest(playerRoyalInfo.RoyaleID, playerInfo.Value);
                        Federation.Client.MakeRequest<Newtonsoft.Json.Linq.JObject>(request, (response) =>
                        {
                            // On a non-OK status the player goes back to Kicked and a later check
                            // picks them up again.
                            if (response.Status.StatusCode != Jeeves.Network.ResponseStatus.Code.OK)
                            {
                                m_playerState[result.Key].State = PlayerState.Kicked;
                                return;
                            }
                            else
                            {
                                // The local player reports m_score, while others report their
                                // sorted score together with their royale ID.
                                if (result.Key == m_localPlayerID)
                                {
                                    var scoreData = new JObject();
                                    scoreData["isPlayer"] = 1;
                                    scoreData["score"] = m_score;
                                    gameController.OnBashEndForPlayer(scoreData);
                                    m_loosedPlayers.Add(m_localPlayerID);
                                }
                                else
                                {
                                    var scoreData = new JObject();
                                    scoreData["isPlayer"] = 0;
                                    scoreData["score"] = result.Value;
                                    scoreData["royaleID"] = playerRoyalInfo.RoyaleID;
                                    gameController.OnBashEndForPlayer(scoreData);
                                    m_loosedPlayers.Add(result.Key);
                                }
                                m_playerState[result.Key].State = PlayerState.WaitingForNewRound;
                                return;
                            }
                        }
                        , null
                        , ENABLE_UI_LOCKING);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only online. It sends the local player's state to the other players on every update
        /// in which the player has an entry, and it records dt only in that mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PlayerStateUpdate(float dt)
        {
            if (!gameWorld.isOfflineMode)
            {
                if (m_playerState.TryGetValue(m_localPlayerID, out PlayerStateEntry playerState))
                {
                    PlayerStateMsg msg = new PlayerStateMsg();
                    msg.Sender = m_localPlayerID;
                    msg.State = playerState.State;
                    SendBroadcast(msg, NetworkTarget.OTHER_IN_MATCH);
                }
                this.DeltaTime = dt;
            }
        }

        public float DeltaTime { get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        #endregion

        #region Update
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
            // dt comes from stepping the accumulated time through m_bresenham.
            float dt = m_bresenham.Step(ref m_accumulatedTime);

            if (isPaused == false)
            {
                // With infinite game time, PitchInfo advances the clock instead of a countdown.
                if (m_ConstantStartTime == GAME_TIME_INFINITE)
                {
                    PitchInfo.UpdateGameTime(ref m_gameTime, dt, true);
                }
                if (m_TimerState == MatchTimerState.START_TIMER)
                {
                    m_elapsedGameTime += dt;
                }
                // The m_roundTimeout guard makes the timeout block run once per round. Round
                // results are hidden before RoundEnd is posted, and then the 2000 ms results timer
                // starts.
                if (m_gameTime <= 0.0f && !m_roundTimeout)
                {
                    m_roundTimeout = true;
                    m_TimerState = MatchTimerState.STOP_TIMER;

                    gameWorld.PostMessage(new RoyalMessages.HideRoundResults
                    {
                    });

                    gameWorld.PostMessage(new RoyalMessages.RoundEnd
                    {
                    });

                    m_roundResultsTimer = new System.Timers.Timer(2000);
                    m_roundResultsTimer.Elapsed += RoundResultsTimer_Elapsed;
                    m_roundResultsTimer.Start();

                    Logs.infoLog($"###_rb ROUND TIMEOUT");
                }
                else
                {
                    PlayerStateUpdate(dt);

                    // Activity checks run only in the round-end state and never in the frame that
                    // detects the timeout.
                    if (IsInRoundEndState)
                        PlayersActivityCheck();
                }

                // dt is scaled by 1,000,000 and truncated before being added to the match time.
                gameWorld.TimeInMatch += (int)(dt * 1000000f);

                if (m_roundTimeout || m_elapsedGameTime > 60000)
                {
                    // The period is 1 only in PlayersHalfInning after 60000 of elapsed time, and 3
                    // otherwise. For example, elapsed 30000 outside half-inning gives (3 - 0.5) *
                    // 60 = 150, and elapsed 90000 in half-inning gives max(1 - 1.5, 0) * 60 = 0.
                    var rmUpdatePeriod = m_localPlayerActualState.ActualState == ActualState.PlayersHalfInning && m_elapsedGameTime > 60000 ? 1 : 3;
                    m_updateTime = Math.Max(rmUpdatePeriod - m_elapsedGameTime / 60000, 0) * 60;

                    m_allTilesCleared = true;
                    updateClock = true;
                    if ((m_ConstantStartTime != GAME_TIME_INFINITE) && (m_contSteptime < PITCH_BAR_INFO_DELAY))
                        --m_contSteptime;
                }
            }
            else
            {
                // While paused with infinite game time, the clock is set once from ClockHit and
                // updateClock is cleared so it is not set again.
                if (updateClock == true && (m_ConstantStartTime == GAME_TIME_INFINITE))
                {
                    m_gameTime = PitchInfo.ClockHit(m_contSteptime);
                    updateClock = false;
                }
                else
                {
                    bool pitchResultMarkReached = false;
                    // Steps the clock down by 1000 * dt per pass until it reaches zero or the
                    // pitch result affects the player at that time. For example, 1500 with dt 0.5
                    // checks 1.0, then 0.5, then stops at 0.
                    while (pitchResultMarkReached == false)
                    {
                        if (m_gameTime > -PITCH_BAR_INFO_DELAY)
                            m_gameTime -= (int)(1000 * dt);
                        if (m_gameTime <= 0)
                        {
                            pitchResultMarkReached = true;
                        }
                        else
                        {
                            float time = (float)m_gameTime / 1000;
                            if (m_PitchResult.AmIAffectedAtTime(time, 0) == true)
                            {
                                m_gameTime = (int)(time * 1000);
                                pitchResultMarkReached = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Round Start
        /// <summary>
        /// Creates the one-shot timer lazily. The wait is 3000 + 500 ms in round 0; in later rounds
        /// it is the milliseconds since the last SetReady plus 500, so a SetReady 1200 ms ago gives
        /// 1700 ms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartRoundTimer()
        {
            if (m_matchStartTimer == null)
            {
                m_matchStartTimer = new Timer(500);
                m_matchStartTimer.Elapsed += (sender, e) => StartNewRoyalRound();
                m_matchStartTimer.AutoReset = false;
            }

            var timePassed = DateTime.Now.Subtract(m_finalScoreTime);
            var timeMilliseconds = CurrentRound == 0 ? FINAL_SCORE_DELAY : (int)timePassed.TotalMilliseconds;
            m_matchStartTimer.Interval = timeMilliseconds + 500;
            m_matchStartTimer.Start();

            m_startNewRoyalRound = true;
        }

        private bool m_startNewRoyalRound;

        /// <summary>
        /// Runs on the main thread under newRoundLock. It starts a round only while the timer
        /// exists, has a nonzero interval and the start flag is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartNewRoyalRound()
        {
            UnityMainThreadDispatcher.Instance().Enqueue(() =>
            {
                lock (newRoundLock)
                {
                    if (m_matchStartTimer != null && m_matchStartTimer.Interval != 0 && m_startNewRoyalRound)
                    {
                        m_matchStartTimer.Stop();
                        StartNewRound();
                        m_startNewRoyalRound = false;
                        return;
                    }
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunNewTask(Action action)
        {
            // create a new Task instance
            var task = new System.Threading.Tasks.Task(action);
            // start the Task so it can be scheduled for execution at the discretion of the TaskScheduler
            task.Start();
        }
        #endregion

        System.DateTime m_momentOfSleeped;

        /// <summary>
        /// Delay before the first round, to which StartRoundTimer adds 500 ms.
        /// </summary>
        const long FINAL_SCORE_DELAY = 3000;
        const int ROUND_START_DELAY = 500;

        /// <summary>
        /// Stamped by SetReady and measured by StartRoundTimer to size later round delays.
        /// </summary>
        System.DateTime m_finalScoreTime;
        System.Timers.Timer m_matchStartTimer;

        bool m_matchStarted;
        object m_matchStartLock;

        object newRoundLock = new object();

        /// <summary>
        /// When true, OnUpdate runs PlayersActivityCheck on frames without a timeout.
        /// </summary>
        public bool IsInRoundEndState { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; } = false;

        #region Properties
        /// <summary>
        /// Index into the round config array; StartNewRound reads the config at this index before
        /// incrementing it.
        /// </summary>
        public int CurrentRound { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_currentRound; } }
        public override float TimeInCurrentGameState { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_elapsedGameTime; } }
        /// <summary>
        /// Replaces the entry for the current round in the shared config array.
        /// </summary>
        public DB.RoyalBashConfi CurrentRoundConfig { [MethodImpl(MethodImplOptions.NoInlining)] set { World.Instance.gameData.config.royaleBashConfi[CurrentRound] = value; } }

        private int m_currentRound = 0;
        private List<PlayerRoyalInfo> m_readyPlayers = new List<PlayerRoyalInfo>();
        public List<PlayerRoyalInfo> ReadyPlayers { [MethodImpl(MethodImplOptions.NoInlining)] get => m_readyPlayers; }

        public override DeploymentType DeploymentType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DeploymentType.SERVER_MASTER; }
        }

        private Dictionary<string, string> m_playerAvatars = new Dictionary<string, string>();

        public bool IsEmbeddedMatch { [MethodImpl(MethodImplOptions.NoInlining)] get { return ((ClientGameControllerBase)ClientGameControllerBase.instance).IsEmbeddedMatch; } }
        #endregion

        #region Player Readiness
        /// <summary>
        /// Stamps the ready time, adds the player once (decided by Contains), and refreshes the HUD
        /// ranking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetReady(PlayerRoyalInfo info, bool isLocalPlayer)
        {
            m_finalScoreTime = DateTime.Now;

            if (!m_readyPlayers.Contains(info))
                m_readyPlayers.Add(info);

            RefreshRoundResults();
        }

        /// <summary>
        /// Enqueues CancelMatch on the main thread, since Elapsed runs on a thread-pool thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MatchStartTimer_Elapsed(object sender, EventArgs e)
        {
            UnityMainThreadDispatcher.Instance().Enqueue(() =>
            {
                CancelMatch();
            });
        }

        /// <summary>
        /// Calls Stop on m_matchStartTimer unconditionally, so the timer must exist. The match is
        /// ended, the menu refreshed and matchmaking cancelled only if the match had not started.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelMatch()
        {
            m_matchStartTimer.Stop();
            m_matchStartTimer = null;

            if (!m_matchStarted)
            {
                EndRoyalMatch();
                gameWorld.PostMessage(new HUDMessages.BackToMenuWithRefresh());
                RoyalMatchmakController.Instance.CancelMatchmaking();
            }
        }

        #endregion

        #region Player Avatar
        /// <summary>
        /// Cache keys combine the royal id with the small or big avatar suffix. On a hit the
        /// callback runs immediately; on a miss it runs when the URL download request answers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetAvatarByRoyalId(string royalId, bool isSmall, Action<string> callback)
        {
            if (m_playerAvatars.ContainsKey($"{royalId}_{(isSmall ? ProfileRequests.AVATAR_SMALL : ProfileRequests.AVATAR_BIG)}"))
            {
                callback(m_playerAvatars[$"{royalId}_{(isSmall ? ProfileRequests.AVATAR_SMALL : ProfileRequests.AVATAR_BIG)}"]);
            }
            else
            {
                var profileRequest = new ProfileRequests.DownloadOnlineAvatarUrlRequest(royalId, isSmall);
                gameWorld.onlineSystem.Client.MakeRequest<string>(profileRequest, (res) =>
                {
                    callback(res);
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrepareRoyalProfileData()
        {
            UnityMainThreadDispatcher.Instance().Enqueue(() =>
            {
                m_playerAvatars.Clear();
            });
        }
        #endregion

        #region ClientSide
        /// <summary>
        /// A known player moves from Loading to Playing, and any other state is kept, so a Kicked
        /// player stays Kicked. An unknown player is added directly as Playing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRealPlayer(PlayerRoyalInfo info)
        {
            PlayerStateEntry playerState;
            if (m_playerState.TryGetValue(info.PlayerID, out playerState))
            {
                if (playerState.State == PlayerState.Loading)
                    playerState.State = PlayerState.Playing;
            }
            else
            {
                var newPlayerState = new PlayerStateEntry();
                newPlayerState.State = PlayerState.Playing;
                m_playerState.Add(info.PlayerID, newPlayerState);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendSwing(string playerID, int score)
        {
        }

        /// <summary>
        /// Adds each "Id" from the array to the kicked list once, updates the expertise statistics,
        /// and pushes m_sortedResults to the HUD without re-sorting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScoreboardAndKicked(JArray players)
        {
            foreach (var player in players)
            {
                var playerID = (string)player["Id"];
                if (! m_kickedPlayers.Contains(playerID))
                    m_kickedPlayers.Add(playerID);
            }
            Aspect_SetDirty(Dirty_m_kickedPlayers);

            UpdateScoreStatistics();

            Entity hud = gameWorld.FindEntityByTag("HUDManager");
            HUDManager hudManager = hud.FindComponent<HUDManager>();
            hudManager.RoyaleRoundScoreUpdate(gameWorld.gameData.config, m_sortedResults);
        }

        /// <summary>
        /// Needs at least 4 sorted results. The current lost ratio is compared with the current
        /// level's EliminationWeight, and then the ratio with one more loss is compared with each
        /// config entry; strictly closer entries win. For example, 8 results with 2 lost give 0.25;
        /// against a weight of 0.5 that is a gap of 0.25. The ratio 3/8 = 0.375 then picks an entry
        /// of 0.4 (gap 0.025) over one of 0.3 (gap 0.075).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScoreStatistics()
        {
            if (m_sortedResults.Count < 4)
            {
                return;
            }
            var gameController = World.Instance.gameData.FindComponent<GameControllerRoyal>();
            var currentLevel = gameWorld.GetVariable<DB.HomeRunDerbyExpertise>(GameVariables.HOME_RUN_DERBY_EXPERTISE_TYPE);
            float expertiseOldRatio = (float)m_loosedPlayers.Count / m_sortedResults.Count;
            float currDelta = Math.Abs(expertiseOldRatio - (float)currentLevel.EliminationWeight);

            DB.HomeRunDerbyExpertise chosenLevel = null;
            foreach (DB.HomeRunDerbyExpertise entry in gameWorld.gameData.config.homerunderbyexpertiseConfig)
            {
                float expertiseNewRatio = (float)(m_loosedPlayers.Count + 1) / m_sortedResults.Count;

                if (Math.Abs(expertiseNewRatio - (float)entry.EliminationWeight) < currDelta)
                {
                    currDelta = Math.Abs(expertiseNewRatio - (float)entry.EliminationWeight);
                    chosenLevel = entry;
                }
            }
            if (gameController != null)
            {
                // The new level applies only when the clock is stopped or the local player was
                // kicked; otherwise the current level is reported and stored again.
                if (chosenLevel != null && ((m_TimerState == MatchTimerState.STOP_TIMER) || m_kickedPlayers.Contains(m_localPlayerID)))
                {
                    currentLevel = chosenLevel;
                }
                gameController.OnPlayerEndRound(currentLevel);
                gameWorld.SetVariable<DB.HomeRunDerbyExpertise>(GameVariables.HOME_RUN_DERBY_EXPERTISE_TYPE, currentLevel);
            }
        }
        #endregion
    }
}
