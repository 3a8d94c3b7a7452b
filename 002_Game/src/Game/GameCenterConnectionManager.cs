/*
 * A connection manager that overrides authentication, profile and cloud saves, leaderboards,
 * achievements, matchmaking, messaging and access-point calls with bodies that take no action. No
 * state is kept or shared between the calls, so they can be made in any order. No callback passed
 * in is invoked, so callers get no loaded profile, avatar, score or file back.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Base;
using Ixtarex.Logs;
using Ixtarex.Util;
using jeeves;
using Jeeves.ClientLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Game
{
	public class GameCenterConnectionManager : GameConnectionManagerBase, Ixtarex.Aspects.IFastAccess
	{
		/// <summary>
		/// Holds no fields, and Reset leaves it unchanged.
		/// </summary>
		private class Avatar {
			public void Reset() {}
		}

		/// <summary>
		/// The attribute tags this method with the intro-video platform feature; the body itself
		/// plays nothing.
		/// </summary>
		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.IntroVideo)]
		public override void ShowIntroVideo() {}

		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.StopIntroVideo)]
		public override void StopIntroVideo() {}

		public override void Authenticate() {}

		public override void CloudAuthenticate() {}

		/// <summary>
		/// The profile JSON and the saveConflict flag are both ignored, so nothing is written and
		/// no conflict handling takes place.
		/// </summary>
		public override void SaveProfile( string profileId, string profileJson, bool saveConflict = false ) {}

		public override void LoadProfile( string profileId ) {}

		public override void SaveCloudFile( string profileId, string profileJson, bool saveConflict = false ) {}

		public override void LoadCloudFile( string profileId ) {}

		/// <summary>
		/// useSmall defaults to false; the folder and player ID go unused, and no avatar file is
		/// produced.
		/// </summary>
		public override void LoadAvatar( string saveFolder, string playerID, bool useSmall = false ) {}

		public override void ReportAchievement( string achievementsJson ) {}

		/// <summary>
		/// customData defaults to 0 and, like the score, is dropped, so no leaderboard receives
		/// either value.
		/// </summary>
		public override void ReportLeaderboardScore( string leaderboardId, int score, ulong customData = 0 ) {}

		public override void ReportLeaderboardScores( Dictionary<string, int> leaderboardScores ) {}

		public override void ReportLeaderboardScoreNew( string leaderboardId, int score, ulong customData = 0 ) {}

		public override void ReportRecurringLeaderboardsScores( List<RecurringScore> recurringLeaderboardsScores ) {}

		/// <summary>
		/// params lets callers pass any number of leaderboard IDs, including none; the array is
		/// never read.
		/// </summary>
		public override void RequestLeaderboardScoresForPlayer( string playerId, params string[] leaderboardIds ) {}

		public override void RequestLeaderboardScoresByRank( string leaderboardId, uint ranksAbove, uint ranksBelow, bool friendsOnly ) {}

		public override void RequestLeaderboardEntryBelowPlayer( string leaderboardId, uint scoreBelow ) {}

		public override void RequestRecurringLeaderboardsScores( string[] leaderboardIDs ) {}

		public override void RequestPendingScoreChallenges() {}

		/// <summary>
		/// Picks no host and leaves matchmaking state unchanged.
		/// </summary>
		public override void PickBestHost() {}

		public override void CancelMatchmaking( bool shouldRetry ) {}

		public override void DisconnectCurrentMatch( bool shouldReconnect ) {}

		public override void Reconnect( string message ) {}

		public override void ResetReconnectFlags() {}

		public override void ShowNativeAchievements() {}

		public override void ShowMatchmakingViewWithInvite() {}

		public override void ShowNativeLeaderboard( string leaderboardId ) {}

		public override void ReleaseOpenedViewController() {}

		public override void CancelPendingReconnectInvite() {}

		/// <summary>
		/// useReliable makes no difference, since the message is not sent.
		/// </summary>
		public override void SendData( OnlineMessage message, bool useReliable ) {}

		public override void SendDataToSelf( OnlineMessage message ) {}

		public override void CloseConnection( bool shouldRetry ) {}

		/// <summary>
		/// onAsyncAvatarLoaded is not called, so a caller waiting on it receives no avatar path.
		/// </summary>
		public void LoadAvatarById( string playerID, bool isSmallSize, System.Action<string> onAsyncAvatarLoaded ) {}

		public override void ResetAllAcheivements() {}

		public override void OnActiveGameplayStatusChanged( bool isInActiveGameplay ) {}

		public override void GetSlotIndexForThisDevice( string playerId ) {}

		public override void SetSlotIndexForThisDevice( string playerId, int index ) {}

		public override void FetchCloudData( string playerId, int index ) {}

		public override void DeleteSaveSlot( string playerId, int index ) {}

		public override void AsyncPushCloudData( string profileId, string profileJson ) {}

		/// <summary>
		/// The match connection and request options are ignored, and no friend or quick match
		/// search starts.
		/// </summary>
		protected override void FindPeerToFriendMatch(MatchConnection matchConnection, JObject matchRequestOptions) {}

		protected override void FindQuickMatch(MatchConnection matchConnection, JObject matchRequestOptions) {}

		/// <summary>
		/// The JSON strings passed to these Process handlers are not parsed, so no authentication,
		/// match or avatar state changes.
		/// </summary>
		protected override void ProcessAuthenticateResult(string resultJson) {}

		protected override void ProcessMatchStarted(string resultJson) {}

		protected override void ProcessReconnectMatchStarted(string resultJson) {}

		protected override void ProcessAvatarLoaded(string resultJson) {}

		protected override void ProcessGameCenterDidFinished(string resultJson) {}

		protected override void ProcessMatchMakingCancelled(string resultJson) {}

		private void InitRival(string resultJson) {}

		/// <summary>
		/// The pointer and size are not read, so none of the received bytes are copied or decoded.
		/// </summary>
		private void OnDataReceivedCallback( int dataType, IntPtr dataPtr, uint size ) {}

		private void OnJeevesLogCallback( int level, string category, string log ) {}

		private void OnProfileLoaded( string jsonData ) {}

		/// <summary>
		/// The constructor stores neither the manager, the player ID nor the leaderboards, and the
		/// handlers below do nothing, so no score request is tracked.
		/// </summary>
		private class PlayerScoresRequest {
			public PlayerScoresRequest( GameCenterConnectionManager connectionManager, string playerId, string[] leaderboards ) {}

			private void OnComplete() {}

			private void OnSuccess() {}

			private void OnFailed() {}

			private void OnScoreRequestFailed( string json ) {}

			private void OnScoreRequestResult( string json ) {}
		}

		/// <summary>
		/// Adds no entry; the array is left as it was passed in.
		/// </summary>
		private void AddLeaderboardEntryToArray( JArray array, string leaderboardId, int score, ulong customData )  {}

		/// <summary>
		/// Each access-point method below carries the same platform-feature tag and leaves the
		/// access point as it is.
		/// </summary>
		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.DashAccessPoint)]
		public override void ShowAccessPoint() {} 

		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.DashAccessPoint)]
		public override void HideAccessPoint() {}

		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.DashAccessPoint)]
		public override void FocusAccessPoint(bool isFocused) {}

		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.DashAccessPoint)]
		public override void TriggerAccessPoint() {}

		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.DashAccessPoint)]
		public override void ShowAccessPointHighligts(bool doShow) {}

		[Ixtarex.Aspects.IfSupports(Ixtarex.Aspects.PlatformFeatures.RateUs)]
		public override void ShowRateUsPopup() {}

		protected void OnPublicCloudFileLoaded( string resultJson ) {}

		protected void OnPublicCloudFileLoadFailed( string resultJson ) {}

		/// <summary>
		/// Neither the success nor the failed callback is called, so the caller hears no outcome
		/// for the file.
		/// </summary>
		public override void LoadPublicCloudFile( string filename, OnlineConnectionManager.OnlineEventCallback success, OnlineConnectionManager.OnlineEventCallback failed ) {}

		/// <summary>
		/// As an explicit interface implementation, it can only be reached through an IFastAccess
		/// reference; it stores nothing.
		/// </summary>
		void Ixtarex.Aspects.IFastAccess.SetFastValue( int token, int level, object value ) {}
	}
}
