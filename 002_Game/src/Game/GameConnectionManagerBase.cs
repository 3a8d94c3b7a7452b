/*
 * Runs one side of an online match: it starts matchmaking, reacts to JSON result strings, relays
 * messages and tears connections down. FindMatch, FindMatchRoyal and RetryMatchmaking clear the
 * shared per-match flags and give a MatchConnection to a path chosen by its connection type. Each
 * request built here sets both player bounds to 2. Later callbacks such as
 * ProcessMatchmakingSuccess, ProcessMatchStarted and ProcessReadyRoom move ConnectionStatus
 * forward and dispatch on the stored _matchConnection. OnUpdate ticks the data, expiry and retry
 * timers each frame, and expiries or failures end in Close, FailedToConnect or CriticalFailure
 * depending on the status at that moment.
 */
using System;
using System.Runtime.CompilerServices;

using Ixtarex.Aspects;
using Ixtarex.Util;
using Ixtarex.Logs;

using Ixtarex.Engine.GameConfig;
using Ixtarex.Engine.GameManager;
using Ixtarex.Engine.Game;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.File;
using Ixtarex.Engine.Misc;
using Ixtarex.Engine.Notification;
using Ixtarex.Engine.Profile;
using Ixtarex.Engine.ServiceManager;
using Ixtarex.Engine.AccessPoint;
using Ixtarex.VSSFramework;
using Ixtarex.Engine.PlatformInfo;
using Ixtarex.Casper;
using Ixtarex.Engine.Network;

using Engine.UserInterface;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Jeeves.ClientLib.Unity;

namespace Game
{
    public abstract partial class GameConnectionManagerBase : OnlineConnectionManager, IFastAccess
    {
        protected partial class CloudFileLoaderCallbacks
        {
            /// <summary>
            /// Stores the caller's two callbacks and then starts a download transfer right away.
            /// The two lambdas send the loader's end and failure events to
            /// ProcessLoadCloudFileSuccess and ProcessLoadCloudFileFailure, and the returned
            /// transfer handle is kept in Id. The callbacks are assigned before StartTransfer, so
            /// they are already set even if the transfer reports back during that call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CloudFileLoaderCallbacks(OnlineEventCallback success, OnlineEventCallback failed)
            {
                m_successCallback = success;
                m_failedCallback = failed;

                CloudFileLoader.OnFileTransferEnded evtEnd = (id, userData) => { ProcessLoadCloudFileSuccess(id, userData); };
                CloudFileLoader.OnFileTransferFailed evtFailed = (id, userData) => { ProcessLoadCloudFileFailure(id, userData); };
                Id = CloudFileLoader.StartTransfer("file.dat", "file.dat", CloudFileLoader.Type.Download, m_context, evtEnd, evtFailed);
            }
        }

        /// <summary>
        /// Write-only property that turns the opponent's platform enum into the string kept in
        /// _opponentPlatformID. Only iOS and Android have a mapping; any other value leaves the
        /// previously stored string in place.
        /// </summary>
        private PlatformType OpponentPlatformType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value == PlatformType.iOS) {
                    _opponentPlatformID = "IOS";
                } else if (value == PlatformType.Android) {
                    _opponentPlatformID = "ANDROID";
                }
            }
        }

        /// <summary>
        /// Subscribes four UI message handlers through the UserInterfaceManager service. OnCreate
        /// calls this once, and RemoveListeners undoes the leaderboard pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddListeners()
        {
            ServicesManager.GetService<UserInterfaceManager>().AddListener(UICID.Message_LeaderboardsLoadedEvent, LeaderboardsLoaded);
            ServicesManager.GetService<UserInterfaceManager>().AddListener(UICID.Message_LeaderboardsLoadFailedEvent, LeaderboardsLoadFailure);
            ServicesManager.GetService<UserInterfaceManager>().AddListener(UICID.Video_Started, VideoStarted);
            ServicesManager.GetService<UserInterfaceManager>().AddListener(UICID.Video_Ended, VideoEnded);
        }

        /// <summary>
        /// The JSON payload is not read; loading leaderboards always leads to a score request for
        /// iCloudUserName with mode 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void LeaderboardsLoaded(string resultJson)
        {
            int mode = 5;
            LoadLeaderboardScores(iCloudUserName, mode);
        }

        /// <summary>
        /// _videoPlaying follows the video UI events: VideoStarted sets it and VideoEnded clears
        /// it, and neither reads its payload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void VideoStarted(string resultJson)
        {
            _videoPlaying = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void VideoEnded(string resultJson)
        {
            _videoPlaying = false;
        }

        /// <summary>
        /// Returns the manager to NotConnected, clears the stored error codes and drops the
        /// ProfileManager reference if one is held.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetOnlineStatus(bool shouldArchive)
        {
            ConnectionStatus = OnlineStatus.NotConnected;
            ResetErrorCodes();

            if (ProfileManager != null)
            {
                ProfileManager = null;
            }
        }

        /// <summary>
        /// Entry point for matchmaking. While the ArcadeLab instance is active, it only changes
        /// that instance's menu, loader and status flags and returns, leaving connection state
        /// alone. Otherwise it resets the connection, stores the queue and invite parameters that
        /// RetryMatchmaking later replays, clears every per-match flag, loads queue settings,
        /// enters Loading, requests player and profile data, shows the loader, and finally picks a
        /// matchmaking path from the queue's connection type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FindMatch(string connectionId, string inviteMessage, bool isInvitee)
        {
            if (ArcadeLab.GetInstance().Active)
            {
                ArcadeLab.GetInstance().ShowMenu = false;
                ArcadeLab.GetInstance().EnableLoader = false;
                ArcadeLab.GetInstance().EnableMatchmakingStatus = false;
                ArcadeLab.GetInstance().IsSearchingForOponent = true;
                return;
            }

            ResetOnlineConnection();

            _queueConfigID = connectionId;
            // A null invite message is stored as an empty string, so a replay through
            // RetryMatchmaking passes a non-null value.
            _inviteMessage = inviteMessage ?? "";
            _mockmatchConfigurationName = "";
            _quickMatchPlayersMin = 2;
            _quickMatchPlayersMax = 2;
            // The bool is folded into _inviteeMode; RetryMatchmaking turns it back into a bool
            // with _inviteeMode != InviteePhase.None.
            _inviteeMode = isInvitee ? InviteePhase.Invitee : InviteePhase.None;
            // Automatch is on only when progression data reports AUTO_MATCH_ON; every other status
            // turns it off for this attempt.
            _enableAutomatch = ProgressionDataManager.GetInstance().AutoMatchStatus == ProgressionDataManager.AUTOMATCH_STATUS.AUTO_MATCH_ON;
            _hasImpression = false;
            _matchmakingFinishedNotificationSent = false;
            _wentToAutomatch = false;
            _matchStarted = false;
            _offlineMatchInitiated = false;
            _offlineMatchAborted = false;
            _waitingForReconnectTimerExpired = false;

            LoadQueueSettings(connectionId);

            // Status becomes Loading before the fetches and the type dispatch, so login handlers
            // such as ProcessLoginICloud, which only proceed in Loading, accept results that
            // arrive from here on.
            ConnectionStatus = OnlineStatus.Loading;

            FetchData(CasperDataEntity.Player, "");
            FetchData(CasperDataEntity.ProfileData, "", false);

            UserInterfaceManager.DisplayLoader(LoaderType.None);
            UserInterfaceManager.UpdateLoader();

            // A temporary MatchConnection built from the queue id and the 2-player bounds is used
            // only to classify the queue; it is not stored in _matchConnection.
            MatchConnection matchConnection = new MatchConnection();
            matchConnection.ConnectionId = _queueConfigID;
            matchConnection.PlayersMin = _quickMatchPlayersMin;
            matchConnection.PlayersMax = _quickMatchPlayersMax;

            // Leaderboard-type queues go straight to FindQuickMatch with null options.
            // SetLoading(false) is called first only if the status is still Loading.
            if(matchConnection.IsConnectionTypeALeaderboard())
            {
                if (ConnectionStatus == OnlineStatus.Loading)
                    SetLoading(false);

                FindQuickMatch(matchConnection, null);
            }
            else if(matchConnection.IsConnectionTypeFederation() || matchConnection.HasFederationTag())
            {
                // Queues count as federation either by type or by tag, and both take the
                // federation path with the same 2-player bounds.
                FindFederationMatch(matchConnection.PlayersMin, matchConnection.PlayersMax);
            }
            else
            {
                // Any queue that is neither leaderboard nor federation is passed by id to
                // FindLeaderboard.
                FindLeaderboard(_queueConfigID);
            }
        }

        /// <summary>
        /// Both arguments are ignored; finishing a match comes down to LeaveMatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FinishMatch(string status, string concedingPlayer)
        {
            LeaveMatch();
        }

        /// <summary>
        /// Records the player as abandoned in _abandonnedPlayers. DisconnectDueToInactivity also
        /// reaches this with the local player's id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AbandonMatch(string playerID)
        {
            _abandonnedPlayers.Add(playerID);
        }

        /// <summary>
        /// Swaps the active message handler. The old handler's send event is cleared first, so it
        /// can no longer push data through this manager. The new handler gets a lambda that
        /// forwards to SendData. The argument must not be null, because SetSendEvent is called on
        /// it directly after the assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RegisterMessageHandler(OnlineMessageHandler messageHandler)
        {
            if (_messageHandler != null)
            {
                _messageHandler.SetSendEvent(null); 
            }
            
            _messageHandler = messageHandler;
            _messageHandler.SetSendEvent( (data, relible) => { SendData(data, relible); } );
        }

        /// <summary>
        /// Per-frame tick whose order matters. Data timers go first because an expiry may close or
        /// fail the connection before UpdateActiveConnection checks for Connected. The retry timer
        /// runs last, so a retry starts only if the status is NotConnected after both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
            UpdateDataTimers();
            UpdateActiveConnection();
            UpdateRetryMatchmakingTimer();
        }

        /// <summary>
        /// Stops the data, reconnect and matchmaking timers, then chooses a teardown from the
        /// status. With shouldRetry false, a pending retry is cancelled in NotConnected, Loading,
        /// Matchmaking and Reconnecting. Connected closes without touching the retry timer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CancelMatchmaking(bool shouldRetry)
        {
            _matchStarted = false;
            ResetDataTimers();
            ResetReconnectExpiryTime();
            ResetMatchmakingExpiryTime();

            switch (ConnectionStatus)
            {
                // NotConnected goes to CriticalFailure rather than Close, the same outcome as any
                // status not listed below.
                case OnlineStatus.NotConnected:
                    if (!shouldRetry)
                        RetryMatchmakingTimer.ResetTimer();

                    CriticalFailure();
                    break;
                case OnlineStatus.Loading:
                case OnlineStatus.Matchmaking:
                case OnlineStatus.Reconnecting:
                    if (!shouldRetry)
                        RetryMatchmakingTimer.ResetTimer();

                    Close();
                    break;
                case OnlineStatus.Connected:
                    Close();
                    break;
                default:
                    CriticalFailure();
                    break;
            }
        }

        /// <summary>
        /// The tracker is created and then updated once on start; OnStop destroys it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
            CreateOnlineTracker();
            UpdateOnlineTracker();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStop()
        {
            DestroyOnlineTracker();
        }

        /// <summary>
        /// Presence becomes Paused only for a connected external-server session. The reconnection
        /// and paused game setters run in every case. OnAppMinimized calls this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SwitchToEmbeddedMode()
        {
            if (ServerConnectionType == ConnectionType.EXTERNAL_SERVER && ConnectionStatus == OnlineStatus.Connected)
            {
                _present = CurrentClientPresence.Paused;
                LogInfo("SwitchToEmbeddedMode()");
            }

            SetGameOnReconnection();
            SetGameOnPaused();
        }

        /// <summary>
        /// Acts only while Connected. Presence switches between Loading and Connected and is then
        /// reported through SendClientStatus; in any other status the call has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLoading(bool loading)
        {
            if (ConnectionStatus == OnlineStatus.Connected)
            {
                _present = loading ? CurrentClientPresence.Loading : CurrentClientPresence.Connected;

                if (_connectionStatus == OnlineStatus.Connected)
                    SendClientStatus();
            }
        }

        /// <summary>
        /// Marks presence Connected and reports it only when connected. The log line is written in
        /// every status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetMatchConfigured()
        {
            if (ConnectionStatus == OnlineStatus.Connected)
            {
                _present = CurrentClientPresence.Connected;

                if (_connectionStatus == OnlineStatus.Connected)
                    SendClientStatus();
            }

            LogInfo("SetMatchConfigured()");
        }

        /// <summary>
        /// Logs the send, maps the message id to its native id and runs a one-step sequence at
        /// once. Reliable messages go through ReliableDataSendFunction. Unreliable ones go through
        /// CreateSend with a callback: it serializes the callback's msg when its MessageId equals
        /// message.Id, and otherwise serializes the original message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SendData(OnlineMessage message, bool useReliable)
        {
            LogInfo("SendData() msgid= " + message.Id + ", " + (useReliable ? "reliable" : "unreliable"));

            string nativeId = MsgIdToNative(message.Id);
            if (useReliable)
            {
                Sequences.StartNow().Add(ReliableDataSendFunction(message, nativeId)).Run();
            }
            else
            {
                Sequences.StartNow().Add(CreateSend(message, nativeId, (msg) => {
                    if (msg.MessageId == message.Id)
                        SendClientUnreliableMessage(msg.ToJson());
                    else
                        SendClientUnreliableMessage(message.ToJson());
                })).Run();
            }
        }

        /// <summary>
        /// Stores the opponent's minimized state. _hasImpression is set on the first call after
        /// FindMatch or FindMatchRoyal cleared it, and later calls leave it true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnOpponentMinimizeChange(bool isMinimized)
        {
            LogInfo("OnOpponentMinimizeChange(): " + isMinimized);
            _opponentMinimized = isMinimized;

            if (_hasImpression)
            {
                return;
            }

            _hasImpression = true;
        }

        /// <summary>
        /// Stores the opponent's focus state and logs it; nothing else reacts here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnOpponentFocusChange(bool hasFocus)
        {
            LogInfo("OnOpponentFocusChange(): " + hasFocus);
            _opponentHasFocus = hasFocus;
        }

        /// <summary>
        /// Tears down the current session in a fixed order. It clears the expiry timers and the
        /// reconnect-invite flag, ticks the data timers once, and sends a final Disconnected
        /// presence if connected to a non-turn-based server. It then sets Closing, detaches the
        /// message handler, and calls the close routine for the server type. The presence send must
        /// come before Closing, because UpdateActiveConnection sends only while Connected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CloseConnection(bool shouldRetry)
        {
            ResetMatchmakingExpiryTime();
            ResetReconnectExpiryTime();
            IsReconnectInviteSent = false;
            UpdateDataTimers();

            if (ConnectionStatus == OnlineStatus.Connected && ServerConnectionType != ConnectionType.TURN_BASED_SERVER)
            {
                _present = CurrentClientPresence.Disconnected;
                UpdateActiveConnection();
            }

            ConnectionStatus = OnlineStatus.Closing;

            LogInfo("CloseConnection()");

            // After this, a send from the detached handler cannot reach SendData until
            // RegisterMessageHandler installs a handler again.
            if (_messageHandler != null)
            {
                _messageHandler.SetSendEvent(null);
                _messageHandler = null;
            }

            // Server types without a case, such as TURN_BASED_SERVER or EMBEDDED_SERVER, get only
            // the status change and handler detach above.
            switch (ServerConnectionType)
            {
                case ConnectionType.EXTERNAL_SERVER: CloseExternalConnection(); break;
                case ConnectionType.BLUETOOTH:       CloseBluetoothConnection(); break;
                case ConnectionType.WIFI:            CloseWiFiConnection(); break;
                case ConnectionType.ExternalRaquetCollision: CloseExternalRound();  break;
                default: break;
            }
        }

        /// <summary>
        /// Deletes the "matchReconnect" player-pref key before closing, so the stored key is gone
        /// whatever Close does next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReconnectQuit()
        {
            PlayerPrefsWrapper.GetPlayerPrefs().DeleteKey("matchReconnect");
            Close();
        }

        /// <summary>
        /// Clears both expiry timers and ticks the data timers once; status and presence stay as
        /// they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StopReconnect()
        {
            ResetMatchmakingExpiryTime();
            ResetReconnectExpiryTime();
            UpdateDataTimers();
        }

        /// <summary>
        /// Performs the same three timer resets that start CancelMatchmaking, without changing
        /// status or the retry timer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CloseMatchmakingTimers()
        {
            ResetDataTimers();
            ResetReconnectExpiryTime();
            ResetMatchmakingExpiryTime();
        }

        /// <summary>
        /// Loads the profile, shows the logo object, and initializes GeneralPurpose2Manager events
        /// with two empty callbacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ShowAccessPoint()
        {
            ProfileManager.Load();
            _logo.SetActiveAndGameObjectActive(true);

            GeneralPurpose2Manager.InitializeEvents(() => {}, () => {});
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void HideAccessPoint()
        {
            _logo.SetActiveAndGameObjectActive(false);
        }

        /// <summary>
        /// Focus shows the logo popup and unfocus hides it. ProcessMatchmakingSuccess focuses it
        /// for CCP and CCP_GENERIC connections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FocusAccessPoint(bool isFocused)
        {
            if (isFocused)
                _logo.ShowPopup();
            else
                _logo.HidePopup();
        }

        /// <summary>
        /// Opens the scoreboard UI, passing true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void TriggerAccessPoint()
        {
            JeevesUI.GetUI().OpenScoreboard(true);
        }

        //Royal
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindMatchRoyal(string connectionId)
        {
            // Royal variant of FindMatch. It clears the same per-match flags plus
            // _shouldFixConnection, but uses no invite and runs no ArcadeLab check. It also loads
            // no queue settings, sets no status and fetches no data. It goes straight to
            // FindQuickMatch with a 2-player connection and null options.
            ResetOnlineConnection();

            _queueConfigID             = connectionId;
            _inviteMessage             = 	"";
            _mockmatchConfigurationName = "";            
            _quickMatchPlayersMin       = 2;
            _quickMatchPlayersMax       = 2;
            _inviteeMode                = InviteePhase.None; 
            _enableAutomatch            = ProgressionDataManager.GetInstance().AutoMatchStatus == ProgressionDataManager.AUTOMATCH_STATUS.AUTO_MATCH_ON;
            _hasImpression              = false;
            _matchmakingFinishedNotificationSent = false;
            _wentToAutomatch            = false;
            _matchStarted               = false;
            _offlineMatchInitiated      = false;
            _offlineMatchAborted        = false;
            _waitingForReconnectTimerExpired = false;
            _shouldFixConnection        = false;

            FindQuickMatch(new MatchConnection(){ConnectionId = _queueConfigID, PlayersMin = _quickMatchPlayersMin, PlayersMax = _quickMatchPlayersMax
                }, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CreateOnlineTracker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DestroyOnlineTracker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateOnlineTracker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnJeevesDebugLogAdded(string log)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ResetRTTAndDataTimers()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ResetDataTimers()
        {
        }

        /// <summary>
        /// Listener subscription happens at creation and is matched by RemoveListeners in
        /// OnDestroy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCreate()
        {
            AddListeners();
        }

        /// <summary>
        /// Unsubscribes the two leaderboard handlers that AddListeners registered, using the same
        /// message ids and methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
            ServicesManager.GetService<UserInterfaceManager>().RemoveListener(UICID.Message_LeaderboardsLoadedEvent, LeaderboardsLoaded);
            ServicesManager.GetService<UserInterfaceManager>().RemoveListener(UICID.Message_LeaderboardsLoadFailedEvent, LeaderboardsLoadFailure);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDestroy()
        {
            RemoveListeners();
        }

        /// <summary>
        /// Sends client status on every call while connected to any server type except
        /// TURN_BASED_SERVER. Both OnUpdate and CloseConnection call it, and CloseConnection relies
        /// on it running before the status leaves Connected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateActiveConnection()
        {
            if (ConnectionStatus != OnlineStatus.Connected || ServerConnectionType == ConnectionType.TURN_BASED_SERVER)
            {
                return;
            }

            SendClientStatus();
        }

        /// <summary>
        /// These three wrappers route to LoggingSystem under the OnlineConnection log type, passing
        /// the message and optional category.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LogError(string msg, string category = "", DeploymentType deploymentType = DeploymentType.None)
        {
            LoggingSystem.LogError(LogType.OnlineConnection, msg, category);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LogWarning(string msg, string category = "", DeploymentType deploymentType = DeploymentType.None)
        {
            LoggingSystem.LogWarning(LogType.OnlineConnection, msg, category);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LogInfo(string msg, string category = "", DeploymentType deploymentType = DeploymentType.None)
        {
            LoggingSystem.LogInfo(LogType.OnlineConnection, msg, category);
        }

        /// <summary>
        /// Turns a server result into an RTT payload for the handler. It reads
        /// current_server_timestamp as the last ping time. It then builds "r", which maps both
        /// engine ids in _netIdToEngineId[0] and [1] to "idle" plus MARKER_QUEUEING, and "t", which
        /// holds the timestamp. For example, timestamp 1000 with ids a and b gives r {a, b} and t
        /// 1000. The two ids must differ, because JObject rejects a duplicate property name, and a
        /// handler must be registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ProcessUnreliableDataResult(string resultJson)
        {
            LogInfo("ProcessUnreliableDataResult(): " + resultJson);
            JObject parsedResult = JObject.Parse(resultJson);
            _lastPingTime = (long)parsedResult["current_server_timestamp"];

            JObject rttData = new JObject();
            JObject netIdMap = new JObject();

            netIdMap.Add(new JProperty(_netIdToEngineId[0], "idle" + MARKER_QUEUEING));
            netIdMap.Add(new JProperty(_netIdToEngineId[1], "idle" + MARKER_QUEUEING));

            rttData.Add(new JProperty("r", netIdMap));
            rttData.Add(new JProperty("t", _lastPingTime));
            _messageHandler.HandleUnreliableMessage(rttData);
        }

        /// <summary>
        /// The "result" field is itself a JSON string that is parsed a second time, and its
        /// __reliable_data_msg.status picks the branch. "ack" records the timestamp and restarts
        /// the RTT timer. "data" forwards only the timestamp, wrapped as "t", to the handler before
        /// recording it. Any other status is logged and otherwise ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ProcessReliableDataResult(string resultJson)
        {
            LogInfo("ProcessReliableDataResult(): " + resultJson);
            JObject resultJObject = JObject.Parse(resultJson);            

            long current_server_timestamp = (long)resultJObject["current_server_timestamp"];
            string responseResult = (string)resultJObject["result"];
            // If __reliable_data_msg is missing, the cast yields null and indexing it throws, so
            // every reliable result must carry that object.
            string receivedMsgStatus = (string)((JObject)JObject.Parse(responseResult)["__reliable_data_msg"])["status"];

            if (receivedMsgStatus == "ack")
            {
                LogInfo("   timestamp retrieved: " + current_server_timestamp);
                _lastPingTime = current_server_timestamp;
                ResetRttTimer();
            }
            else if (receivedMsgStatus == "data")
            {
                JObject rttDataWrapper = new JObject();
                rttDataWrapper.Add(new JProperty("t", current_server_timestamp));
                _messageHandler.HandleReliableMessage(rttDataWrapper);

                _lastPingTime = current_server_timestamp;
            }
            else
            {
                LogInfo("   unknown reliable status message");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void FindQuickMatch(MatchConnection matchConnection, JObject matchRequestOptions)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void FindFederationMatch(uint playersMin, uint playersMax)
        {
        }

        /// <summary>
        /// Ignored unless matchmaking. Otherwise it turns off further retries, sets NotConnected
        /// and closes. With _allowMatchmakingRetries false, a later ProcessMatchmakingFailure goes
        /// straight to FailedToConnect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessMatchCancelled(string resultJson)
        {
            if (ConnectionStatus != OnlineStatus.Matchmaking)
            {
                return;
            }

            _allowMatchmakingRetries = false;
            ConnectionStatus = OnlineStatus.NotConnected;
            Close();
        }

        /// <summary>
        /// In any status, marks presence Disconnected and closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessMatchDisconnected(string resultJson)
        {
            _present = CurrentClientPresence.Disconnected;
            Close();
        }

        /// <summary>
        /// Keeps the parsed cloud data in _cloudData and loads the general save. If a legacy save
        /// exists, it upgrades that save into GeneralSave.Instance using the cloud data, passing
        /// true. Invalid JSON throws at Parse, before _cloudData changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnGameDataReceived(string jsonData)
        {
            LogInfo("OnGameDataReceived(): " + jsonData);
            _cloudData = JObject.Parse(jsonData);
            GeneralSave.Load();

            if (LegacyOperations.IsAnyLegacySaveAvailable())
            {
                LegacyOperations.LoadAndUpgradeData(_cloudData, GeneralSave.Instance, true);
            }
        }

        /// <summary>
        /// The JSON is only logged; conflict detection runs against ProfileManager.Instance and
        /// does not read the received data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnProfileConflictDataReceived(string jsonData)
        {
            LogInfo("OnProfileConflictDataReceived(): " + jsonData);

            ConflictDetection conflicts = new ConflictDetection(ProfileManager.Instance);
            conflicts.DetectConflicts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessAvatarLoaded(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessAuthenticateResult(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessCloudAuthenticateResult(string resultJson)
        {
        }

        /// <summary>
        /// Acts only during Matchmaking. It reads connectionId and looks up the configured
        /// MatchConnection, which must exist or reading its type throws. Two independent switches
        /// then run on that type. CCP and CCP_GENERIC focus the access point. Every type except
        /// ExternalWiimoteGolf, ExternalRaquetCollision and CCP_GENERIC gets
        /// ShareablePayloadFromResult. So CCP does both, and CCP_GENERIC only focuses. The status
        /// is not changed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessMatchmakingSuccess(string resultJson)
        {
            if (ConnectionStatus != OnlineStatus.Matchmaking)
                return;

            _matchDisconnected = false;
            _matchConnectionId = (string)JObject.Parse(resultJson)["connectionId"];
            MatchConnection matchConnection = FindMatchConnection(_matchConnectionId);
            MatchConnection.ConnectionType connectionType = matchConnection.EConnectionType;

            switch (connectionType)
            {
                case MatchConnection.ConnectionType.CCP:
                case MatchConnection.ConnectionType.CCP_GENERIC:
                    FocusAccessPoint(true);
                    break;
            }

            switch (connectionType)
            {
                case MatchConnection.ConnectionType.ExternalWiimoteGolf:
                case MatchConnection.ConnectionType.ExternalRaquetCollision:
                case MatchConnection.ConnectionType.CCP_GENERIC:
                    break;
                default:
                    // ShareablePayloadFromResult receives a new empty JObject together with the
                    // raw result string.
                    ShareablePayloadFromResult(new JObject(), resultJson);
                    break;
            }
        }

        /// <summary>
        /// Moves to Connected whatever the prior status was. It stores the looked-up connection,
        /// stamped with the id from the result, as _matchConnection. It then copies the player
        /// bounds, records the match id, sets _matchStarted and refetches player and profile data.
        /// ProcessReadyRoom, SlotIndexResult and SlotIndexResultFailed dispatch on
        /// _matchConnection, so this must run before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessMatchStarted(string resultJson)
        {
            JObject resultJObject = JObject.Parse(resultJson);
            string connectionId = (string)resultJObject["connectionId"];
            ConnectionStatus = OnlineStatus.Connected;

            MatchConnection matchConnection = FindMatchConnection(connectionId);
            matchConnection.ConnectionId = connectionId;

            _matchConnection = matchConnection;
            _quickMatchPlayersMin = matchConnection.PlayersMin;
            _quickMatchPlayersMax = matchConnection.PlayersMax;
            _matchId = (string)resultJObject["id"];
            _matchStarted = true;
            _isFederationright = false;

            FetchData(CasperDataEntity.Player, "");
            FetchData(CasperDataEntity.ProfileData, "");

            // Only the four external types start a transport here; every other connection type
            // continues without one.
            switch (matchConnection.EConnectionType)
            {
                case MatchConnection.ConnectionType.ExternalBluetooth:
                    ExternalBluetooth_StartConnection();
                    break;
                case MatchConnection.ConnectionType.ExternalWiimoteGolf:
                    ExternalWiimote_StartConnection();
                    break;
                case MatchConnection.ConnectionType.ExternalWiFi:
                    ExternalWiFi_StartConnection();
                    break;
                case MatchConnection.ConnectionType.ExternalRaquetCollision:
                    ExternalRound_StartConnection();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ProcessReconnectInviteInitialized(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ProcessReconnectInviteAccepted(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ProcessReconnectInviteeResponseAccepted(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ProcessReconnectInviteeResponseNotAccepted(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessReconnectMatchStarted(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessNetworkDisconnected(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessNetworkConnected(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessGameCenterDidFinished(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessMatchMakingCancelled(string resultJson)
        {
        }

        /// <summary>
        /// Needs a registered game mode; without one, it logs the room and stops. Royal matches
        /// only set the slot index JSON. For each external type, a new PlayerDataCollection gets
        /// that type's game server URL under a fixed key and is assigned to the game mode before
        /// the transport receives the local slot index. Other types change nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessReadyRoom(JObject room)
        {
            if (!GameModeManager.GetGameMode().Registered)
            {
                LogError("Ready Room received with no registered GameMode! Room: " + room);
                return;
            }

            if (IsRoyalMatch())
            {
                SetRoyalSlotIndexJson();
            }
            else
            {
                PlayerDataCollection playerDataCollection = new PlayerDataCollection();

                if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalWiimoteGolf)
                {
                    playerDataCollection.SetGameServerURL("NTedroGolfRealtime", ExternalWiimote_GetGameServerUrl());
                    GameModeManager.GetGameMode().PlayerDataCollection = playerDataCollection;

                    ExternalWiimote_SetSlotIndex(GetPlayerSlotIndex());
                }
                else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalBluetooth)
                {
                    playerDataCollection.SetGameServerURL("KzalidGolfBluetooth", ExternalBluetooth_GetGameServerUrl());
                    GameModeManager.GetGameMode().PlayerDataCollection = playerDataCollection;

                    ExternalBluetooth_SetSlotIndex(GetPlayerSlotIndex());
                }
                else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalWiFi)
                {
                    playerDataCollection.SetGameServerURL("NTedroGolfWifi", ExternalWiFi_GetGameServerUrl());
                    GameModeManager.GetGameMode().PlayerDataCollection = playerDataCollection;

                    ExternalWiFi_SetSlotIndex(GetPlayerSlotIndex());
                }
                else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalRaquetCollision)
                {
                    playerDataCollection.SetGameServerURL("NTedroTennisRealtime", ExternalRound_GetGameServerUrl());
                    GameModeManager.GetGameMode().PlayerDataCollection = playerDataCollection;

                    ExternalRound_SetSlotIndex(GetPlayerSlotIndex());
                }
            }
        }

        /// <summary>
        /// Passes the slot index result to the handler for _matchConnection's external type;
        /// results for other types are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SlotIndexResult(string resultJson)
        {
            if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalWiimoteGolf)
            {
                ExternalWiimote_OnSlotIndexReceived(resultJson);
            }
            else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalBluetooth)
            {
                ExternalBluetooth_OnSlotIndexReceived(resultJson);
            }
            else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalWiFi)
            {
                ExternalWiFi_OnSlotIndexReceived(resultJson);
            }
            else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalRaquetCollision)
            {
                ExternalRound_OnSlotIndexReceived(resultJson);
            }
        }

        /// <summary>
        /// First reports the start failure to the matching external transport, then inspects the
        /// error. Only relatedCall "Matchmaking" together with errorType "SlotIndexUnavailable"
        /// resets the pick-best-host pref step to 0, marks the offline match aborted and calls
        /// FailedToConnect. Any other error stops after the transport has been told. Invalid JSON
        /// throws after that notification.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SlotIndexResultFailed(string resultJson)
        {
            if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalWiimoteGolf)
            {
                ExternalWiimote_StartConnectionFailed();
            }
            else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalBluetooth)
            {
                ExternalBluetooth_StartConnectionFailed();
            }
            else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalWiFi)
            {
                ExternalWiFi_StartConnectionFailed();
            }
            else if (_matchConnection.EConnectionType == MatchConnection.ConnectionType.ExternalRaquetCollision)
            {
                ExternalRound_StartConnectionFailed();
            }

            JObject jResultObj = JObject.Parse(resultJson);
            string relatedCall = (string)jResultObj["relatedCall"];
            string errorType   = (string)jResultObj["errorType"];

            if (relatedCall == "Matchmaking" && errorType == "SlotIndexUnavailable")
            {
                LogWarning("SlotIndexResultFailed(): matchmaking failed");
                PlayerPrefs.SetInt(PlayerPrefsKey.PREF_PICK_BEST_HOST_STEP, 0);  
                _offlineMatchAborted = true;
                FailedToConnect();
            }
        }

        /// <summary>
        /// Slot 1 results are stored and also passed to FetchData_slotX; slots 2 and 3 are only
        /// stored in _fetchedPlayerData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void FetchData_slot1(string resultJson)
        {
            _fetchedPlayerData.Add(resultJson);
            FetchData_slotX(resultJson);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void FetchData_slot2(string resultJson)
        {
            _fetchedPlayerData.Add(resultJson);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void FetchData_slot3(string resultJson)
        {
            _fetchedPlayerData.Add(resultJson);
        }

        /// <summary>
        /// Ticks the three data timers, then handles at most one expiry per call. Matchmaking
        /// expiry is checked first and returns, so a reconnect expiry in the same frame waits for
        /// the next tick. Each expired timer is reset before its handler runs, so a handler that
        /// sets it again is not cleared afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateDataTimers()
        {
            _dataTimer.Update();
            _messageDataTimer.Update();
            _rttTimer.Update();

            if (_matchmakingExpiryTimer.ExpiryTimerExpired)
            {
                LogInfo("UpdateDataTimers() matchmaking expired");
                _matchmakingExpiryTimer.ResetTimer();

                // On matchmaking expiry, NotConnected goes to FailedToConnect, Matchmaking goes to
                // StopMatchmakingIteration, and any other status is a critical failure.
                switch (ConnectionStatus)
                {
                    case OnlineStatus.NotConnected:
                        FailedToConnect();
                        break;
                    case OnlineStatus.Matchmaking:
                        StopMatchmakingIteration();
                        break;
                    default:
                        CriticalFailure();
                        break;
                }

                return;
            }

            if (_reconnectExpiryTimer.ExpiryTimerExpired)
            {
                LogInfo("UpdateDataTimers() interrupting reconnect after 60s elapsed");
                _reconnectExpiryTimer.ResetTimer();

                // On reconnect expiry, only a Reconnecting session closes normally; any other
                // status is a critical failure.
                switch (ConnectionStatus)
                {
                    case OnlineStatus.Reconnecting:
                        Close();
                        break;
                    default:
                        CriticalFailure();
                        break;
                }

                return;
            }
        }

        /// <summary>
        /// The retry timer is reset as soon as it fires, even when no retry follows.
        /// RetryMatchmaking runs only if the status is NotConnected at that moment. For example,
        /// the 2.0 timer started by ProcessMatchmakingFailure leads to a retry only if the status
        /// has become NotConnected by then; otherwise that retry is dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateRetryMatchmakingTimer()
        {
            RetryMatchmakingTimer.UpdateTimer();

            if (RetryMatchmakingTimer.TimerExpired == false)
                return;

            RetryMatchmakingTimer.ResetTimer();

            if (_connectionStatus != OnlineStatus.NotConnected)
                return;

            RetryMatchmaking();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnAppFocusGained()
        {
            LogInfo("OnAppFocusGained()");
        }

        /// <summary>
        /// While connected, starts the inactivity timer for 1.0 with DisconnectDueToInactivity and
        /// the local player id. A running timer is stopped first, so only one countdown exists.
        /// Other statuses only log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnAppFocusLost()
        {
            LogInfo("OnAppFocusLost()");
            switch (ConnectionStatus)
            {
                case OnlineStatus.Connected:
                    if (_inactivityTimer.IsRunning)
                        _inactivityTimer.StopTimer();
                    _inactivityTimer.StartTimer(1.0f, DisconnectDueToInactivity, PlayerIdentityManager.Instance.GetMyPlayerId());
                    break;
            }
        }

        /// <summary>
        /// Marks the local player, fetched again by id, as abandoned and stops the inactivity
        /// timer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DisconnectDueToInactivity(string playerId)
        {
            this.AbandonMatch(PlayerIdentityManager.Instance.GetMyPlayerId());
            _inactivityTimer.StopTimer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnAppResumed()
        {
            LogInfo("OnAppResumed()");
            _backgroundTimer = 0.0f;
        }

        /// <summary>
        /// Sets the background timer to 20.0 and saves it to player prefs right away, so the stored
        /// value does not depend on a later save. It then switches to embedded mode and logs
        /// "appminimized".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnAppMinimized()
        {
            LogInfo("OnAppMinimized()");
            _backgroundTimer = 20.0f;
            PlayerPrefsWrapper.GetPlayerPrefs().SetFloat("onlineManagerBackgroundTimer", _backgroundTimer);
            PlayerPrefsWrapper.GetPlayerPrefs().Save();
            SwitchToEmbeddedMode();
            SaveOnlineLog("appminimized");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SaveOnlineLog(string jsonStr)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnErrLogAdded()
        {
        }

        /// <summary>
        /// Builds fixed 2-player options and a matching MatchConnection for the stored queue, then
        /// calls FindQuickMatch. Unlike FindMatch's leaderboard path, it passes a non-null options
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PerformMatchmakingRequest(int matchmakingIteration)
        {
            LogInfo("PerformMatchmakingRequest()");

            JObject matchRequestOptions = new JObject();
            matchRequestOptions.Add(new JProperty("playersMin", 2));
            matchRequestOptions.Add(new JProperty("playersMax", 2));

            MatchConnection matchConnection = new MatchConnection();
            matchConnection.ConnectionId = _queueConfigID;
            matchConnection.PlayersMin = 2;
            matchConnection.PlayersMax = 2;

            FindQuickMatch(matchConnection, matchRequestOptions);
        }

        /// <summary>
        /// Sets up an embedded-server match without matchmaking. It resets the connection and
        /// fetches player data, then writes the backing fields directly rather than through
        /// ConnectionStatus. The connection id is the EMBEDDED_SERVER enum's numeric value
        /// formatted as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void StartEmbeddedMatch(MatchConnection matchConnection, JObject matchRequestOptions)
        {
            ResetOnlineConnection();
            FetchData(CasperDataEntity.Player, "");
            // Because only TURN_BASED_SERVER is excluded, UpdateActiveConnection will send client
            // status for this embedded session once it is Connected.
            _serverConnectionType = ConnectionType.EMBEDDED_SERVER;
            _connectionStatus = OnlineStatus.Connected;
            _isEmbeddedServerStarted = true;
            _connectionId = ((int)ConnectionType.EMBEDDED_SERVER).ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SendClientStatus()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ResetMatchmakingExpiryTime()
        {
            LogInfo("ResetMatchmakingExpiryTime()");
            _matchmakingExpiryTimer.ResetTimer();
        }

        /// <summary>
        /// Expiry timers are set in minutes, so seconds are divided by 60; for example, 90 seconds
        /// gives 1.5 minutes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetMatchmakingExpiryTime(float secs)
        {
            LogInfo("SetMatchmakingExpiryTime(): " + secs + " secs");
            _matchmakingExpiryTimer.SetMinutes(secs / 60.0f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ResetReconnectExpiryTime()
        {
            LogInfo("ResetReconnectExpiryTime()");
            _reconnectExpiryTimer.ResetTimer();
        }

        /// <summary>
        /// Same conversion as the matchmaking timer: 60 seconds becomes SetMinutes(1.0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetReconnectExpiryTime(float secs)
        {
            LogInfo("SetReconnectExpiryTime(): " + secs + " secs");
            _reconnectExpiryTimer.SetMinutes(secs / 60.0f);
        }
        /// <summary>
        /// The three login results share one pattern. If the active server type is not the one the
        /// result belongs to, that type is deactivated and nothing else happens. Otherwise a
        /// Loading session moves on to CheckJeevesStatus, and any other status is a critical
        /// failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessLoginICloud(string resultJson)
        {
            if (ServerConnectionType != ConnectionType.LBS_ICLOUD)
            {
                DeactivateConnection(ConnectionType.LBS_ICLOUD);
                return;
            }

            switch (ConnectionStatus)
            {
                case OnlineStatus.Loading:
                    CheckJeevesStatus();
                    break;
                default:
                    CriticalFailure();
                    break;
            }
        }

        /// <summary>
        /// Same check-then-proceed pattern, keyed to LBS_GAMECENTER.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessLoginGameCenter(string resultJson)
        {
            if (ServerConnectionType != ConnectionType.LBS_GAMECENTER)
            {
                DeactivateConnection(ConnectionType.LBS_GAMECENTER);
                return;
            }

            switch (ConnectionStatus)
            {
                case OnlineStatus.Loading:
                    CheckJeevesStatus();
                    break;
                default:
                    CriticalFailure();
                    break;
            }
        }

        /// <summary>
        /// Same pattern, keyed to NO_LBS.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessNoGameCenter(string resultJson)
        {
            if (ServerConnectionType != ConnectionType.NO_LBS)
            {
                DeactivateConnection(ConnectionType.NO_LBS);
                return;
            }

            switch (ConnectionStatus)
            {
                case OnlineStatus.Loading:
                    CheckJeevesStatus();
                    break;
                default:
                    CriticalFailure();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ArcadeInviteMatchmaking()
		{
        }

        /// <summary>
        /// Captures the status before forcing NotConnected, because the popup choice below depends
        /// on where the failure happened. If the reconnect handler exists and its limit has been
        /// reached, it resets that timer, shows the timed-out popup and closes without retry. While
        /// ArcadeLab is current and active, it returns quietly. Both early returns leave presence
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void FailedToConnect()
        {
            LogInfo("FailedToConnect()");

            OnlineStatus previousStatus = ConnectionStatus;
            _connectionStatus = OnlineStatus.NotConnected;
            ReconnectHandler reconnectHandler = ServicesManager.GetService<ReconnectHandler>();
            if (reconnectHandler != null && reconnectHandler.MaxReconnectsElapsed())
            {
                reconnectHandler.ResetMaxReconnectTimer();
                ConnectPopup.TimedOutPopupShow();
                // The status is already NotConnected here, so CloseConnection skips its
                // Disconnected presence send and goes straight to Closing.
                CloseConnection(false);
                return;
            }

            if (ArcadeLab.Current.Active)
                return;

            // NotConnected offers a retry popup, Reconnecting and Matchmaking show the matchmaking
            // failure popup, and anything else is a critical failure; presence then becomes
            // Disconnected.
            switch (previousStatus)
            {
                case OnlineStatus.NotConnected:
                    ShowRetryPopup();
                    break;
                case OnlineStatus.Reconnecting:
                case OnlineStatus.Matchmaking:
                    ShowMatchmakingPopup_CriticalFailure();
                    break;
                default:
                    CriticalFailure();
                    break;
            }
            _present = CurrentClientPresence.Disconnected;
        }

        /// <summary>
        /// Reached from matchmaking expiry. In Matchmaking, it zeroes the iteration counter and
        /// closes; any other status is a critical failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void StopMatchmakingIteration()
        {
            LogInfo("StopMatchmakingIteration()");
            switch (ConnectionStatus)
            {
                case OnlineStatus.Matchmaking:
                    _matchmakingIteration = 0;
                    Close();
                    break;
                default:
                    CriticalFailure();
                    break;
            }
        }

        /// <summary>
        /// Counts the attempt and replays FindMatch with the stored queue id, invite message and
        /// invitee flag. ProcessMatchmakingFailure compares the count with _retryThreshold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RetryMatchmaking()
        {
            LogInfo("RetryMatchmaking()");
            _retryAttempts++;
            FindMatch(_queueConfigID, _inviteMessage, _inviteeMode != InviteePhase.None);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ShowContinueAgainstAiOption()
        {
        }

        /// <summary>
        /// Both AI choices and OnStopMatchmaking end the same way: a log line followed by Close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SelectContinueVsAI()
        {
            LogInfo("SelectContinueVsAI()");
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RefuseContinueVsAI()
        {
            LogInfo("RefuseContinueVsAI()");
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnStopMatchmaking()
        {
            LogInfo("OnStopMatchmaking()");
            Close();
        }

        /// <summary>
        /// Acts only in Matchmaking. After an automatch attempt, retries are turned off and the
        /// attempt fails outright. Otherwise a retry needs an ILoveCasinos-type queue, fewer
        /// attempts than _retryThreshold, and retries still allowed. For example, with threshold 3
        /// and 2 attempts, the 2.0 retry timer starts and attempts become 3, so any later failure
        /// calls FailedToConnect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessMatchmakingFailure(string resultJson)
        {
            if (ConnectionStatus != OnlineStatus.Matchmaking)
                return;

            if (_wentToAutomatch)
            {
                _allowMatchmakingRetries = false;
                FailedToConnect();
                return;
            }

            bool canRetry = false;
            MatchConnection matchConnection = new MatchConnection();
            matchConnection.ConnectionId = _queueConfigID;
            matchConnection.PlayersMin = _quickMatchPlayersMin;
            matchConnection.PlayersMax = _quickMatchPlayersMax;

            if (matchConnection.IsConnectionTypeILoveCasinos())
                canRetry = true;

            if ((_retryAttempts >= _retryThreshold) || (_allowMatchmakingRetries == false) || canRetry == false)
            {
                FailedToConnect();
                return;
            }

            RetryMatchmakingTimer.StartTimer(2.0f);

            _retryAttempts++;
        }

        /// <summary>
        /// Only while Connected. It notifies match data of the opponent's reconnect using the
        /// opponent id, and removes the reconnect entry keyed by the result's idInGame. Other
        /// statuses ignore the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessPlayerConnected(string resultJson)
        {
            switch (ConnectionStatus)
            {
                case OnlineStatus.Connected:
                    LogInfo("ProcessPlayerConnected() case OnlineStatus.Connected");
                    _multiplayerMatchData.OnPlayerReconnect(PlayerIdentityManager.Instance.GetOpponentPlayerId(), "");
                    _reconnectHelper.RemoveReconnect((string)JObject.Parse(resultJson)["idInGame"]);
                    break;
            }
        }

        /// <summary>
        /// Resets the reconnect handler's current timer in every status, then starts the connected
        /// flow only when Connected; anything else is a critical failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void StartReconnect()
        {
            LogInfo("StartReconnect()");
            _reconnectHandler.ResetCurrentTimer();
            switch (ConnectionStatus)
            {
                case OnlineStatus.Connected:
                    StartConnected();
                    break;
                default:
                    CriticalFailure();
                    break;
            }
        }
        /// <summary>
        /// While Connected, passes idInGame and allowedReconnectTime, read as a string, to match
        /// data and adds a reconnect entry that ProcessPlayerConnected later removes. Reconnecting
        /// and Matchmaking are handed to ProcessMatchmakingFailure, which acts only in Matchmaking.
        /// Other statuses are critical failures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessPlayerDisconnected(string resultJson)
        {
            switch (ConnectionStatus)
            {
                case OnlineStatus.Connected:
                    LogInfo("ProcessPlayerDisconnected() case OnlineStatus.Connected");
                    JObject resultJObject = JObject.Parse(resultJson);
                    string disconnectedPlayerId = (string)resultJObject["idInGame"];
                    string allowedReconnectTime = (string)resultJObject["allowedReconnectTime"];
                    _multiplayerMatchData.OnPlayerDisconnect(disconnectedPlayerId, allowedReconnectTime);
                    _reconnectHelper.AddReconnect(disconnectedPlayerId, allowedReconnectTime);
                    break;
                case OnlineStatus.Reconnecting:
                case OnlineStatus.Matchmaking:
                    ProcessMatchmakingFailure(resultJson);
                    break;
                default:
                    CriticalFailure();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessLeaderboardScoresReported(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessLeaderboardScoresReportFailed(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessProfileLoaded(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessProfileLoadFailure(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessPickBestHost(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessInviteAccepted(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessInviteInitialized(string resultJson)
        {
        }

        /// <summary>
        /// Builds the same 2-player request as PerformMatchmakingRequest and adds royal fields.
        /// These are match_type ROYAL, the rounded average MMR, the no-expand flag from
        /// RoyalConfigManager, and an extraData object carrying the current callsign. The result
        /// looks like {playersMin:2, playersMax:2, match_type:"ROYAL", roundedAverageMMR, noExpand,
        /// extraData:{callsign}}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PerformMatchmakingRequestRoyal(int matchmakingIteration)
        {
            LogInfo("PerformMatchmakingRequestRoyal()");

            JObject matchRequestOptions = new JObject();
            matchRequestOptions.Add(new JProperty("playersMin", 2));
            matchRequestOptions.Add(new JProperty("playersMax", 2));
            matchRequestOptions.Add(new JProperty("match_type", "ROYAL"));
            matchRequestOptions.Add(new JProperty("roundedAverageMMR", RoundedAverageMMR));
            matchRequestOptions.Add(new JProperty("noExpand", RoyalConfigManager.GetNoExpandFlag()));

            JObject extraDataJson = new JObject();
            extraDataJson.Add("callsign", PlayerProfileManager.Instance.GetCurrentCallsign());

            matchRequestOptions.Add(new JProperty("extraData", extraDataJson));

            MatchConnection matchConnection = new MatchConnection();
            matchConnection.ConnectionId = _queueConfigID;
            matchConnection.PlayersMin = 2;
            matchConnection.PlayersMax = 2;

            FindQuickMatch(matchConnection, matchRequestOptions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected GameConnectionManagerBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
