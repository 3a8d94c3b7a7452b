/*
 * String event names raised when the in-game browser starts and when it exits.
 */
namespace Game.GameEvents
{
	public static class InGameBrowser
	{
		public const string OnIGBStartedEvent = "OnIGBStarted";
		public const string OnIGBExitedEvent = "OnIGBExited";
	}
}
