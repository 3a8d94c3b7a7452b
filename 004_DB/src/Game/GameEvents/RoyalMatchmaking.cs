/*
 * Holds the string event name for matchmaking being ready with only bots.
 */
namespace Game.GameEvents
{
	public static class RoyalMatchmaking
	{
		public const string OnReadyOnlyWithBots = "OnReadyOnlyWithBots";
	}
}
