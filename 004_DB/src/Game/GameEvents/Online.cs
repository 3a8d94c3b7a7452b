/*
 * String event names for online play: opponent concession and status, connection changes, match
 * invites and matchmaking cancellation, game restores, and a time update request with its matching
 * response.
 */
namespace Game.GameEvents
{
	public static class Online
	{
		public const string OnOpponentConcededEvent = "OnOpponentConceded";
		public const string OnConnectionStatusChangedEvent = "OnConnectionStatusChanged";
		public const string OnMatchInviteConfirmedEvent = "OnMatchInviteConfirmed";
		public const string OnMatchMakingCancelledEvent = "OnMatchMakingCancelled";
		public const string OnGameCenterDidFinishedEvent = "OnGameCenterDidFinished";
		public const string OnGameRestoreReceivedEvent = "OnGameRestoreReceived";
		public const string OnOpponentStatusChangedEvent = "OnOpponentStatusChanged";
		public const string OnTimeUpdateRequest = "OnTimeUpdateRequest";
		public const string OnTimeUpdateResponse = "OnTimeUpdateResponse";
	}
}
