/*
 * Declares every online operation as a virtual method with an empty body, so a subclass overrides
 * only what its platform supports and every other call simply returns. No result comes back as a
 * return value: the requests are void, and answers arrive as JSON strings through the protected
 * Process methods or through OnlineEventCallback delegates, which this base never invokes. As a
 * Component, the manager is attached to an engine object like other components.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// The online connection of the baseball version: authentication, matchmaking, the match's messages, cloud saves,
    /// leaderboards and achievements. The platform's managers (Game Center, peer to peer) override what they do; this
    /// base does nothing, which is what a player without a connection gets.
    /// </summary>
    public abstract partial class OnlineConnectionManager : Component
    {
        /// <summary>Answer of an online request, as the service's JSON.</summary>
        public delegate void OnlineEventCallback(string resultJson);

        /// <summary>
        /// Both matchmaking paths take the match connection and the request options as JSON; here
        /// they do nothing, so no match is found without an override.
        /// </summary>
        protected virtual void FindPeerToFriendMatch(MatchConnection matchConnection, JObject matchRequestOptions) { }
        protected virtual void FindQuickMatch(MatchConnection matchConnection, JObject matchRequestOptions) { }
        /// <summary>
        /// The Process methods receive the service's result JSON; the base ignores it, so nothing
        /// changes on authentication, avatar load or match start unless a subclass reacts.
        /// </summary>
        protected virtual void ProcessAuthenticateResult(string resultJson) { }
        protected virtual void ProcessAvatarLoaded(string resultJson) { }
        protected virtual void ProcessGameCenterDidFinished(string resultJson) { }
        protected virtual void ProcessMatchMakingCancelled(string resultJson) { }
        protected virtual void ProcessMatchStarted(string resultJson) { }
        protected virtual void ProcessReconnectMatchStarted(string resultJson) { }
        public virtual void AsyncPushCloudData(string profileId, string profileJson) { }
        public virtual void Authenticate() { }
        public virtual void CancelMatchmaking(bool shouldRetry) { }
        public virtual void CancelPendingReconnectInvite() { }
        public virtual void CloseConnection(bool shouldRetry) { }
        public virtual void CloseMatchmakingTimers() { }
        public virtual void CloudAuthenticate() { }
        public virtual void DeleteSaveSlot(string playerId, int index) { }
        public virtual void DisconnectCurrentMatch(bool shouldReconnect) { }
        public virtual void FetchCloudData(string playerId, int index) { }
        public virtual void FindMatch(string connectionId, string inviteMessage, bool isInvitee) { }
        public virtual void FocusAccessPoint(bool isFocused) { }
        public virtual void GetSlotIndexForThisDevice(string playerId) { }
        public virtual void HideAccessPoint() { }
        public virtual void LoadAvatar(string saveFolder, string playerID, bool useSmall = false) { }
        public virtual void LoadCloudFile(string profileId) { }
        public virtual void LoadProfile(string profileId) { }
        /// <summary>
        /// The base calls neither callback; only an override can report the file's result.
        /// </summary>
        public virtual void LoadPublicCloudFile(string filename, OnlineEventCallback success, OnlineEventCallback failed) { }
        public virtual void OnActiveGameplayStatusChanged(bool isInActiveGameplay) { }
        public virtual void PickBestHost() { }
        public virtual void Reconnect(string message) { }
        public virtual void RegisterMessageHandler(OnlineMessageHandler messageHandler) { }
        public virtual void ReleaseOpenedViewController() { }
        public virtual void ReportAchievement(string achievementsJson) { }
        /// <summary>
        /// customData defaults to 0 when the caller has nothing to attach.
        /// </summary>
        public virtual void ReportLeaderboardScore(string leaderboardId, int score, ulong customData = 0) { }
        public virtual void ReportLeaderboardScoreNew(string leaderboardId, int score, ulong customData = 0) { }
        /// <summary>
        /// Takes scores keyed by leaderboard id, so several boards go in one report.
        /// </summary>
        public virtual void ReportLeaderboardScores(Dictionary<string, int> leaderboardScores) { }
        public virtual void ReportRecurringLeaderboardsScores(List<RecurringScore> recurringLeaderboardsScores) { }
        /// <summary>
        /// The Request methods are void, so their results can only come back through something that
        /// an override calls.
        /// </summary>
        public virtual void RequestLeaderboardEntryBelowPlayer(string leaderboardId, uint scoreBelow) { }
        public virtual void RequestLeaderboardScoresByRank(string leaderboardId, uint ranksAbove, uint ranksBelow, bool friendsOnly) { }
        /// <summary>
        /// params lets the caller pass any number of ids, including none.
        /// </summary>
        public virtual void RequestLeaderboardScoresForPlayer(string playerId, params string[] leaderboardIds) { }
        public virtual void RequestPendingScoreChallenges() { }
        public virtual void RequestRecurringLeaderboardsScores(string[] leaderboardIDs) { }
        public virtual void ResetAllAcheivements() { }
        public virtual void ResetReconnectFlags() { }
        /// <summary>
        /// saveConflict defaults to false; what a true value changes is up to the override.
        /// </summary>
        public virtual void SaveCloudFile(string profileId, string profileJson, bool saveConflict = false) { }
        public virtual void SaveProfile(string profileId, string profileJson, bool saveConflict = false) { }
        /// <summary>
        /// Sending defaults to reliable delivery unless the caller passes false.
        /// </summary>
        public virtual void SendData(OnlineMessage message, bool useReliable = true) { }
        public virtual void SendDataToSelf(OnlineMessage message) { }
        public virtual void SetLoading(bool loading) { }
        public virtual void SetMatchConfigured() { }
        public virtual void SetSlotIndexForThisDevice(string playerId, int index) { }
        public virtual void ShowAccessPoint() { }
        public virtual void ShowAccessPointHighligts(bool doShow) { }
        public virtual void ShowIntroVideo() { }
        public virtual void ShowMatchmakingViewWithInvite() { }
        public virtual void ShowNativeAchievements() { }
        public virtual void ShowNativeLeaderboard(string leaderboardId) { }
        public virtual void ShowRateUsPopup() { }
        public virtual void StopIntroVideo() { }
        public virtual void StopReconnect() { }
        public virtual void SwitchToEmbeddedMode() { }
        public virtual void TriggerAccessPoint() { }
    }
}
