/*
 * String event names raised by the match simulation. They cover simulation state, action phases,
 * rounds and innings, pitch calls and counts, runs, base stealing, substitutions, home runs,
 * ground rule doubles, walks, match end and failed server actions. Each is const, so its value is
 * copied into the code that uses it when that code is compiled.
 */
namespace Game.GameEvents
{
	public static class Sim
	{
		public const string OnSimulationStateChangedEvent = "OnSimulationStateChanged";
		public const string OnCriticalPointCreatedEvent = "OnCriticalPointCreated";
		public const string OnActionPhaseStartedEvent = "OnActionPhaseStarted";
		public const string OnActionPhaseCompleteEvent = "OnActionPhaseComplete";
		public const string OnActionPhaseChangesEvent = "OnActionPhaseChanges";
		public const string OnRoundEndEvent = "OnRoundEnd";
		public const string OnRoundSetupEvent = "OnRoundSetup";
		public const string OnSubstitutionAthleteSwappedEvent = "OnSubstitutionAthleteSwapped";
		public const string OnSubstitutionMenuClosedEvent = "OnSubstitutionMenuClosed";
		/// <summary>
		/// The end of a half inning and the start of an inning are separate events.
		/// </summary>
		public const string OnEndOfHalfInningsEvent = "OnEndOfHalfInnings";
		/// <summary>
		/// Stealing bases is activated and canceled through two separate events rather than one
		/// toggled event.
		/// </summary>
		public const string OnStealBasesActivatedEvent = "OnStealBasesActivated";
		public const string OnStealBasesCanceledEvent = "OnStealBasesCanceled";
		public const string OnStrikeEvent = "OnStrike";
		public const string OnBallAddedToWorldEvent = "OnBallAdddToWorld";
		public const string OnBallCalledEvent = "OnBallCalled";
		public const string OnBatterHitByPitchEvent = "OnBatterHitByPitch";
		/// <summary>
		/// A run can be removed as well as scored. The winning run also has its own event besides
		/// the plain scored-run event.
		/// </summary>
		public const string OnRunScoredEvent = "OnRunScored";
		public const string OnRunRemovedEvent = "OnRunRemoved";
		public const string OnWinningRunScoredEvent = "OnWinningRunScored";
		public const string OnTargetPlateLockedEvent = "OnTargetPlateLocked";
		public const string OnPlayBallCalledEvent = "OnPlayBallCalled";
		public const string OnTargetPlateChangedEvent = "OnTargetPlateChanged";
		public const string OnSidesChangedEvent = "OnSidesChanged";
		public const string OnFieldingStrategyChangedEvent = "OnFieldingStrategyChanged";
		public const string OnInningsStartEvent = "OnInningsStart";
		public const string OnFoulBallEvent = "OnFoulBall";
		public const string OnHomeRunEvent = "OnHomeRun";
		/// <summary>
		/// A home run that passes the barricade is named apart from the plain home run event.
		/// </summary>
		public const string OnHomeRunPassingBarricadeEvent = "OnHomeRunPassingBarricade";
		public const string OnGroundRuleDoubleEvent = "OnGroundRuleDouble";
		public const string OnWalkEvent = "OnWalk";
		public const string OnMatchFinished = "OnMatchFinished";
		public const string OnAdditionalMatchResultArgsModificationsRequested = "OnAdditionalMatchResultArgsModificationsRequested";
		/// <summary>
		/// These count events report changed totals of balls, strikes and outs. They sit beside the
		/// single-call events above, such as one strike or one ball called.
		/// </summary>
		public const string OnBallsCalledChangedEvent = "OnBallsCalledChanged";
		public const string OnStrikesChangedEvent = "OnStrikesChanged";
		public const string OnOutsChangedEvent = "OnOutsChanged";
		public const string OnPitchTimerStartedEvent = "OnPitchTimerStarted";
		public const string OnAISubstitutionResultEvent = "OnAISubstitutionResult";

		/// <summary>
		/// Set apart from the gameplay events because it names a failed request to the server
		/// rather than a play on the field.
		/// </summary>
		public const string OnServerActionRequestFailedEvent = "OnServerActionRequestFailedEvent";
	}
}
