/*
 * Declares the pitching-and-batting visual state as a subclass of VisualStateBase, with lifecycle
 * overrides, handlers for game and UI events, and nested step classes. The game-event handlers all
 * take a GameEvent, the sender's SharedObjectId and GameEventArgs. ResolvePitchStep is an abstract
 * VisualSequence that adds hooks for listening to required events, plus a callback for when all of
 * them are processed. Seven concrete steps derive from it, and each overrides the sequence's
 * OnEnter, OnExit and Update, which take an IGameState. In the shown code, the only state written
 * is the three press-timing flags on stateData, which SetBatSwungProperty clears.
 */
using System.Collections.Generic;
using Game;
using Ixtarex.Engine;
using Ixtarex.Templates;
using SharedComponents;
using Template;
using DB;
using UserInterface;
using System.Runtime.CompilerServices;
using Ixtarex.Util;

namespace Game {
	public partial class VisualStatePitchingAndBatting : VisualStateBase {
		/// <summary>
		/// Every method and accessor here carries NoInlining, so the JIT never inlines it into a
		/// caller and each call keeps its own stack frame.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void DebugOnEnter() {
		}
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void DebugOnUpdate() {
		}
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void DebugOnExit() {
		}
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void DebugSetupEarlyStateExit() {
		}
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnDebugEndStatePrematurely( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnDebugEndMatchPrematurely( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnMatchSetupScenarioActivated( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void CheckStaticRisingStarsPerks() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void TrackPitcherAchievements() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void TrackStrikeAchievements() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void TrackStrikeOutAchievements() { }
		/// <summary>
		/// Overrides the VisualStateBase entry point, which receives the GameStateType that was
		/// active before this state.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public override void OnEnter( GameStateType previousState ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		public override void OnExit() { }
		/// <summary>
		/// Overrides the per-frame update of VisualStateBase; dt is the elapsed frame time passed
		/// in by the caller.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public override void Update( float dt ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal virtual void QueuePitchResolveFlow() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void QueueAppearances() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void RegisterPitchResolveFlow() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void SetupLocalPlayerController() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ClearLocalPlayerControllers() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void SetupBattingController() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void SetupPitchingController() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnReadyForPlayerInput() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void EndResolveSequence() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnMatchFinishedTriggered( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SubstitutionPauseRequested() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnSubstitutionServerActionResponse( bool success, List<string> errorLog ) {}
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void CheckForBatterMiss( float progressAtCatch ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void CatcherCaughtBallFromPitcher( float progressAtCatch ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SendMissAction() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void InteruptStealingRunners() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetBaseUmpiresReady( AthleteVisual.UmpireReadyStateType readyState ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnHitMomentEventTriggered( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnMomentEnded( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ResolveSwingEvent( float progress ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ResolveBuntStartEvent(float progress) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void FinaliseSwingState() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void ResolveBatterHitByPitch( float progress ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ResolveMissEvent( float pitchProgress ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void RelaxBatter() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ResolveStrikeEvent() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ResolveBallCalledEvent() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void BroadcastBallEvents( BaseballEventArgs.BallCalledArgs ballArgs ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void BroadcastStrikeEvents( BaseballEventArgs.StrikeArgs strikeArgs ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ResolveBallHit( float progressAtHit ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnPitchBallEventToggled() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void ShowUI() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void HideUI() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void DisableSwingControls() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void ShowBallMarker( float pitchProgress ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnCrossBuntPlane(float progress) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void PlayBuntAction(float progress) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void ResetBatterReady(float progress) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void OnRunnerTouchedByUIEvent( AthleteVisual runner ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void OnBaseTouchedByUIEvent( PlateVisual plate ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnQTEPitchActivated( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnPitchSelected( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnAthleteOut( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetupPitcherIdleStateData() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void ResetPitchingAndBattingProperties() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void AddPitchProgressTrigger( float pitchProgress, PitchProgressDelegate onTriggered ) { }
		/// <summary>
		/// Plane-based overload of AddPitchProgressTrigger; it shares its callback type with the
		/// progress-value overload above it.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void AddPitchProgressTrigger( Plane triggerAtPlane, PitchProgressDelegate onTriggered ) { }
		/// <summary>
		/// Clears the batter's press-timing flags once a swing is recorded; swingStyle defaults to
		/// SwingStyles.Power when the caller omits it.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetBatSwungProperty( bool wasBatSwung, SwingStyles swingStyle = SwingStyles.Power )
		{
			// Only a true wasBatSwung touches stateData. For example, with IsPressedEarly set, a
			// call with true leaves it false, while a call with false leaves it true.
			if (wasBatSwung)
			{
				// The three assignments are independent, so their order does not matter; after a
				// swing, none of the before-pitch, early or after-pitch flags stays set.
				stateData.IsPressedBeforePitch = false;
				stateData.IsPressedEarly = false;
				stateData.IsPressedAfterPitch = false;
			}
		}
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetBallStrikeProperty( bool isStrike ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetBallCalledProperty( bool isCalled ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetBatterHitByPitchProperty() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetRandomBatterHitByPitchAnimationType() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void SetPitchingProgressProperty( float progress ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void OnPlayBallCalled( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnBatterBallEvent( GameEvent clientEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnBatterStrikeEvent( GameEvent clientEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnBatterFirstAppearanceAfterInningsSetupEvent( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnStealBases( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnStealBasesCanceled( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnStealButtonPressed( MatchDataState.StealBaseState stealBaseState ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnBallHitBatting( BaseballEventArgs.BallHitArgs ballHitArgs ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnBallHitPitching( BaseballEventArgs.BallHitArgs ballHitArgs ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void OnBatterSubstituted( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void ResetUiStateAfterAppearance( VisualSequence sequence ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void ShowPitchMessage() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void OnPlayerSubstitutionMenuOpened( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void OnFieldingStrategyChanged( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void PlayRunnersIdle( AthleteVisual.RunnerIdleState runnerState = AthleteVisual.RunnerIdleState.Ready ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void PlayFieldersIdle() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void PlayFieldersReady() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void PlayCatcherIdle() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void PlayUmpiresIdle() { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void OnActionPhaseComplete( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void OnDeferredAction(object state)
		{
		}
		/// <summary>
		/// Public nested type; it exposes a parameterless constructor and a Trigger method with no
		/// arguments.
		/// </summary>
		public class PitchProgressTrigger {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public void Trigger() { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public PitchProgressTrigger()
			{
			}
		}
		/// <summary>
		/// Abstract base for the pitch-resolution steps; it derives from VisualSequence, so each
		/// step runs through the sequence lifecycle of OnEnter, Update and OnExit with an
		/// IGameState.
		/// </summary>
		public abstract class ResolvePitchStep : VisualSequence {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public void ListenForRequiredEvent( GameEvent gameEventType, GameEventCallback callback ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public void StopListeningForRequiredEvent( GameEvent gameEventType, GameEventCallback callback ) { }
			/// <summary>
			/// Virtual handler with the shared game-event signature, which derived steps can
			/// override to react to each required event they listen for.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected virtual void OnRequiredEventProcesses( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
			/// <summary>
			/// Virtual hook that SetupNextPitch and InitiatePitch override; the other concrete
			/// steps keep the base version.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected virtual void OnAllRequiredEventsProcessed() { }
		}
		/// <summary>
		/// One of the seven concrete steps; besides the lifecycle overrides, it overrides
		/// OnAllRequiredEventsProcessed.
		/// </summary>
		public class SetupNextPitch : ResolvePitchStep {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnEnter( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnExit( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Update( IGameState state, float dt ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected override void OnAllRequiredEventsProcessed() { }
		}
		/// <summary>
		/// Concrete step that overrides only the three lifecycle methods.
		/// </summary>
		public class PitchDelay : ResolvePitchStep {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnEnter( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnExit( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Update( IGameState state, float dt ) { }
		}
		public class ReadyToPitch : ResolvePitchStep {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnEnter( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnExit( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Update( IGameState state, float dt ) { }
		}
		/// <summary>
		/// Concrete step that overrides OnAllRequiredEventsProcessed and adds two handlers with the
		/// shared game-event signature.
		/// </summary>
		public class InitiatePitch : ResolvePitchStep {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnEnter( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnExit( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Update( IGameState state, float dt ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected override void OnAllRequiredEventsProcessed() { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnPitcherReady( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnBeginPitchReceived( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
		}
		public class ThrowPitch : ResolvePitchStep {
			/// <summary>
			/// Write-only property, since it has a setter and no getter; only ThrowPitch and types
			/// derived from it can assign it.
			/// </summary>
			protected float TimeTillThrowStart
			{
				[MethodImpl( MethodImplOptions.NoInlining )]
				set { }
			}
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnEnter( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnExit( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Update( IGameState state, float dt ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnBallPitchReleasedReceived( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void PerformCatcherMovementAfterPitch() { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void PerformBatterMovementAfterPitch() { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void SetRunnersToNonStealers() { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void PerformRunnerStealsAfterPitch() { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void SetStrikeZoneProperties( BaseballEventArgs.BallPitchArgs ballPitchArgs ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void ResolvePitch() { }
			/// <summary>
			/// Private callback that takes a float progress, the same shape as the progress-trigger
			/// callbacks used by the owning state.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining )]
			private void OnPitchProgressReached( float progress ) { }
		}
		/// <summary>
		/// Concrete step whose handlers cover swings, misses, hits, and early and late swings;
		/// OnStanceChangeTriggered instead takes a pitch progress value.
		/// </summary>
		public class WaitForBattingResult : ResolvePitchStep {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnEnter( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnExit( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Update( IGameState state, float dt ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnBatSwung( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnStanceChangeTriggered( float progress ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnBallMissed( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnBallHit( GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnEarlySwing( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected void OnLateSwing( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) { }
		}
		/// <summary>
		/// Concrete step that overrides only the three lifecycle methods, like PitchDelay and
		/// ReadyToPitch.
		/// </summary>
		public class WaitForPitchToFinish : ResolvePitchStep {
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnEnter( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void OnExit( IGameState state ) { }
			[MethodImpl( MethodImplOptions.NoInlining )]
			public override void Update( IGameState state, float dt ) { }
		}
	}
}
