/*
 * Implements the game's connection-manager contract as a set of no-op overrides: each inherited
 * method here has an empty body, so calls return immediately without changing state, raising
 * events or invoking callbacks. No fields are held, so there is no shared state and no required
 * call order. The only observable behavior is the write-only AuthenticateResult property, whose
 * setter logs an error and drops the assigned value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Ixtarex.Logs;

namespace Game
{
    /// <summary>
    /// Subclass of GameConnectionManagerBase whose members all ignore their arguments, so swapping
    /// it in leaves online features inert rather than failing.
    /// </summary>
    public class P2PConnectionManager : GameConnectionManagerBase
    {
        /// <summary>
        /// Returns without producing any authentication outcome, so nothing here reports success or
        /// failure.
        /// </summary>
        public override void Authenticate()
        {
        }

        public override void CloudAuthenticate()
        {
        }

        /// <summary>
        /// Neither saveFolder nor playerID is read, so no avatar is loaded for any input, including
        /// null.
        /// </summary>
        public override void LoadAvatar(string saveFolder, string playerID, bool useSmall = false)
        {
        }

        public override void LoadProfile(string profileId)
        {
        }

        public override void LoadCloudFile(string profileId)
        {
        }

        public override void PickBestHost()
        {
        }

        public override void ReportAchievement(string achievementsJson)
        {
        }

        /// <summary>
        /// The score and customData are discarded; nothing is queued or sent.
        /// </summary>
        public override void ReportLeaderboardScore(string leaderboardId, int score, ulong customData = 0)
        {
        }

        public override void ReportLeaderboardScores(Dictionary<string, int> leaderboardScores)
        {
        }

        public override void ReportRecurringLeaderboardsScores(List<RecurringScore> recurringLeaderboardsScores)
        {
        }

        public override void ReportLeaderboardScoreNew(string leaderboardId, int score, ulong customData = 0)
        {
        }

        /// <summary>
        /// The params array is never read, so an empty or null leaderboardIds is accepted the same
        /// way as a filled one.
        /// </summary>
        public override void RequestLeaderboardScoresForPlayer(string playerId, params string[] leaderboardIds)
        {
        }

        public override void RequestLeaderboardScoresByRank(string leaderboardId, uint ranksAbove, uint ranksBelow, bool friendsOnly)
        {
        }

        public override void RequestLeaderboardEntryBelowPlayer(string leaderboardId, uint scoreBelow)
        {
        }

        public override void RequestRecurringLeaderboardsScores(string[] leaderboardIDs)
        {
        }

        public override void RequestPendingScoreChallenges()
        {
        }

        /// <summary>
        /// profileJson is dropped whatever saveConflict is, so nothing is persisted by this call.
        /// </summary>
        public override void SaveProfile(string profileId, string profileJson, bool saveConflict = false)
        {
        }

        public override void SaveCloudFile(string profileId, string profileJson, bool saveConflict = false)
        {
        }

        public override void SendDataToSelf(OnlineMessage message)
        {
        }

        /// <summary>
        /// The message is dropped whether useReliable is true or false.
        /// </summary>
        public override void SendData(OnlineMessage message, bool useReliable = true)
        {
        }

        public override void CancelMatchmaking(bool shouldRetry)
        {
        }

        /// <summary>
        /// shouldRetry is ignored; no connection is closed or retried.
        /// </summary>
        public override void CloseConnection(bool shouldRetry)
        {
        }

        public override void DisconnectCurrentMatch(bool shouldReconnect)
        {
        }

        public override void Reconnect(string message)
        {
        }

        public override void CancelPendingReconnectInvite()
        {
        }

        public override void ResetReconnectFlags()
        {
        }

        public override void ShowNativeAchievements()
        {
        }

        public override void ShowMatchmakingViewWithInvite()
        {
        }

        public override void ResetAllAcheivements()
        {
        }

        public override void OnActiveGameplayStatusChanged(bool isInActiveGameplay)
        {
        }
    
        
        /// <summary>
        /// Write-only: it has no getter, so code can assign this property but cannot read it back.
        /// </summary>
        public OnlineConnectionManager.AuthenticateResultData AuthenticateResult
	    {
		    set
		    {
				// Runs on every assignment, writing one error entry under the UNITY_DEBUG filter,
				// and the assigned value is not stored.
				Logs.LogMessage(LogType.ERROR, LogFilter.UNITY_DEBUG, "AuthenticateResult: Not implemented in base online connection manager!");
            }
	    }

        public override void GetSlotIndexForThisDevice(string playerId)
        {
        }

        public override void SetSlotIndexForThisDevice(string playerId, int index)
        {
        }

        public override void FetchCloudData(string playerId, int index)
        {
        }

        public override void DeleteSaveSlot(string playerId, int index)
        {
        }

        public override void AsyncPushCloudData(string profileId, string profileJson)
        {
        }

        public override void ShowNativeLeaderboard(string leaderboardId)
        {
        }

        public override void ReleaseOpenedViewController()
        {
        }

        /// <summary>
        /// matchConnection and matchRequestOptions are left untouched, so no friend match is
        /// searched for.
        /// </summary>
        protected override void FindPeerToFriendMatch(MatchConnection matchConnection, JObject matchRequestOptions)
        {
        }

        /// <summary>
        /// As with the friend-match override, no quick-match search is started and matchConnection
        /// is left unchanged.
        /// </summary>
        protected override void FindQuickMatch(MatchConnection matchConnection, JObject matchRequestOptions)
        {
        }

        void ShutdownMatchmaking()
        {
        }

        public override void ShowAccessPointHighligts(bool doShow)
        {
        }

        public override void ShowIntroVideo()
        {
        }

        public override void StopIntroVideo()
        {
        }

        public override void ShowRateUsPopup()
        {
        }

        /// <summary>
        /// resultJson is ignored; the body does nothing.
        /// </summary>
        protected void OnPublicCloudFileLoaded(string resultJson)
		{
        }

        protected void OnPublicCloudFileLoadFailed(string resultJson)
		{
        }

        /// <summary>
        /// Neither the success nor the failed callback is invoked, and filename is not read.
        /// </summary>
        public override void LoadPublicCloudFile(string filename, OnlineConnectionManager.OnlineEventCallback success, OnlineConnectionManager.OnlineEventCallback failed)
        {
        }

        private void FakeLoadCloudFile(string filename)
        {
        }

        void RaisePlayerDisconnectedEvent()
        {
        }
    }
}
