/*
 * String event names for the match controller's lifecycle: loading, configuration, setup
 * completion or failure to start, a pre-update tick, and players configuring the match.
 */
namespace Game.GameEvents
{
	public static class MatchController
	{
		public const string OnMatchControllerLoadedEvent = "OnMatchControllerLoaded";
		public const string OnMatchConfiguredEvent = "OnMatchConfiguredEvent";
		public const string OnMatchFailedToStartEvent = "OnMatchFailedToStart";
		public const string OnMatchSetupCompleteEvent = "OnMatchSetupCompleteEvent";
		public const string OnMatchControllerPreUpdate = "OnMatchControllerPreUpdate";
		public const string OnPlayersConfiguredMatchEvent = "OnPlayersConfiguredMatch";
	}
}
