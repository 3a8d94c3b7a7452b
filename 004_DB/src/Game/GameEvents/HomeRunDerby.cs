/*
 * Names the string events of the home run derby mode: setup, targets, hit outcomes and their
 * resolved counterparts, streak and remaining-count updates, and ghost results. These are plain
 * strings, so two names sharing one value could not be told apart by string comparison.
 */
namespace Game.GameEvents
{
	public static class HomeRunDerby
	{
		public const string OnHomeRunDerbySetupEvent = "OnHomeRunDerbySetup";
		public const string OnHitTargetAddedEvent = "OnHitTargetAdded";
		public const string OnTargetHitEvent = "OnHitTargetRemoved";
		public const string OnHomeRunEvent = "OnDerbyHomeRun";
		public const string OnLongHitEvent = "OnDerbyLongHit";
		public const string OnFoulHitEvent = "OnFoulHit";
		public const string OnScoringHitEvent = "OnScoringHit";
		public const string OnHitWallEvent = "OnDerbyHitWall";
		public const string OnHitFoulPoleEvent = "OnDerbyHitFoulPole";
		/// <summary>
		/// The resolved events pair by name with the outcome events above: home run, foul, wall,
		/// long hit and foul pole. The scoring hit has no resolved counterpart.
		/// </summary>
		public const string OnHomeRunResolved = "OnHomeRunResolved";
		public const string OnFoulResolvedEvent = "OnFoulResolved";
		public const string OnWallHitResolvedEvent = "OnWallHitResolved";
		public const string OnLongHitResolvedEvent = "OnLongHitResolved";
		public const string OnFoulPoleHitResolvedEvent = "OnFoulPoleHitResolved";
		public const string OnStreakUpdatedEvent = "OnStreak";
		public const string OnHomeRunDerbyFinishedEvent = "OnHomeRunDerbyFinished";
		/// <summary>
		/// Pitches, swings and royal swings each have their own remaining-count update event.
		/// </summary>
		public const string OnPitchesRemainingUpdateEvent = "OnPitchesRemainingUpdate";
		public const string OnSwingsRemainingUpdateEvent = "OnSwingsRemainingUpdate";
		public const string OnRoyalSwingRemainingUpdateEvent = "OnRoyalSwingRemainingUpdateEvent";
		/// <summary>
		/// The ghost events form their own group, apart from the live hit and target events.
		/// </summary>
		public const string OnGhostBallHitEvent = "OnGhostBallHit";
		public const string OnGhostTargetHitEvent = "OnGhostTargetHit";
		public const string OnGhostScoreAddedEvent = "OnGhostScroeAdded";
	}
}
