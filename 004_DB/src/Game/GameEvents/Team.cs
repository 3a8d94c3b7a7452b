/*
 * String event names for a player being substituted and for the next batter.
 */
namespace Game.GameEvents
{
	public static class Team
	{
		public const string OnPlayerSubstitutedEvent = "OnPlayerSubstituted";
		public const string OnNextBatterEvent = "OnNextBatter";
	}
}
