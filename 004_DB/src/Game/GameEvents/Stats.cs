/*
 * String event names raised when the ball-hit stat or the ball-error stat changes.
 */
namespace Game.GameEvents
{
	public static class Stats
	{
		public const string OnBallHitStatChangedEvent = "OnBallHitStatChanged";
		public const string OnBallErrorStatChangedEvent = "OnBallErrorStatChanged";
	}
}
