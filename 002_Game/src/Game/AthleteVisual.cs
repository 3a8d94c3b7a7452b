/*
 * Drives an athlete's on-screen animation through nested visual-state handlers, each built around
 * a StateType value. A handler's OnEnter usually triggers the matching animator state through
 * Animator.TriggerAnimState and subscribes OnAnimationFinished. Update runs every frame to set
 * animator variables, position and rotation, and OnExit undoes what OnEnter set. When the
 * animation finishes, End asks the athlete to switch to the handler's NextState. Movement handlers
 * read the athlete's MotionPoints as a list of plates ordered by time, find the segment holding
 * the current time and interpolate between plate positions. Several handlers subscribe to global
 * match events or animation events in OnEnter and release them in OnExit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using SharedComponents;
using Component = Ixtarex.Engine.Component;
using GameObject = Ixtarex.Engine.GameObject;
using Math = Ixtarex.Engine.Math;
using Quaternion = Ixtarex.Engine.Quaternion;
using Random = Ixtarex.Util.Random;
using Vector2 = Ixtarex.Engine.Vector2;
using Vector3 = Ixtarex.Engine.Vector3;
using static Game.GameEvent;

#pragma warning disable CS0414

namespace Game
{
	[KeepInHeadlessMode(false)]
	public partial class AthleteVisual : ClientGameObject, IFastAccess
	{
		/// <summary>
		/// Animator variable and event names written through Animator.SetVariableValue or read back
		/// with GetInteger. Each string must match the name defined in the animation controller
		/// exactly, because the handlers assert on the boolean SetVariableValue returns and treat a
		/// false result as an invalid variable.
		/// </summary>
		private const string WINDUPTYPE_ANIMATOR_INT = "WindupType";
		private const string ISMOVING_ANIMATOR_BOOL = "IsMoving";
		private const string WINDUP_ANIMATOR_BOOL = "Windup";
		private const string CATCHTYPE_ANIMATOR_INT = "CatchType";
		private const string PITCH_STYLE_ANIMATOR_INT = "PitchStyle";
		private const string BALLMOMENTUMTYPE_ANIMATOR_INT = "BallMomentumType";
		private const string THROW_TYPE_ANIMATOR_INT = "ThrowType";
		private const string ISLEFTHANDED_ANIMATOR_BOOL = "IsLeftHanded";
		private const string ISFEMALE_ANIMATOR_BOOL = "IsFemale";
		private const string ATHLETE_ROLE_ANIMATOR_INT = "AthleteRoleId";
		private const string CHARACTER_TYPE_ANIMATOR_INT = "ChracterType";
		private const float BUNT_WINDUP_THRESHHOLD = 0.5f;
		private const float SWING_WINDUP_THRESHHOLD = 0.5f;
		private const string PITCHING_STARTED_BOOL = "PitchingStarted";
		private const string BATTER_EXIT_STATE_INT = "BatterExitState";
		private const string GAME_MODE_ANIMATOR_INT = "GameMode";
		private const string RANDOM0TO1_ANIMATOR_FLOAT = "IN_RandomFloat0to1";
		private const string VIEWTARGET_LEFTRIGHT_BLEND_FLOAT = "IN_LookAt_LeftRight_Blend";
		private const string SHOULDUSELOOKAT_BOOL = "IN_ShouldUseLookAt";
		private const string SHOULDUSESTRAFEMOVEMENT_BOOL = "IN_ShouldUseStrafeMovement";
		private const string VIEWTARGET_STRAFERUN_DEG_FLOAT = "IN_StrafeRun_Deg";
		private const string FIELDER_FAKE_ACTION_TYPE_INT = "FielderFakeActionType";
		private const float minAnimatedMovingSpeed = 1f;
		private const float maxAnimatedMovingSpeed = 8f;
		private const string BEGIN_ROOT_MOTION_EVENT = "BeginRootMotion";
		private const string END_ROOT_MOTION_EVENT = "EndRootMotion";
		private const string SHUFFLE_ENABLE_BOOL = "IN_Shuffle_Enable";
		private const string SHUFFLE_DEGREES_FLOAT = "IN_Shuffle_Degrees";
		private const string SHUFFLE_PROGRESS_FLOAT = "IN_Shuffle_Progress";
		private const string CATCHER_READY_STATE_INT = "CatcherReadyState";
		private const string UMPIRE_READY_STATE_INT = "UmpireReadyState";
		private const int ROOT_MOTION_START_DELAY = 1;
		private const int ROOT_MOTION_TRANSITION_DELAY = 2;
		private const int ROOT_MOTION_END_DELAY = 2;
		protected const string DUGOUT_ANIMATION_ID_INT = "DugoutAnimationId";
		protected const string DUGOUT_CHANGE_POSTURE_INT = "DugoutChangePosture";
		private const string PITCHER_GESTURE_TYPE_INT = "PitcherGestureType";
		/// <summary>
		/// Constants with the same names and strings exist on the timeline and time-scaled handler
		/// classes. Nested handlers derived from those classes resolve the name to the base-class
		/// constant first. Because the strings are equal, the same animator variable is written
		/// either way.
		/// </summary>
		private const string ANIM_PROGRESS_PROPERTY = "AnimationProgress";
		private const string MOVING_SPEED_PROPERTY = "MovingSpeed";
		private const string INTERNAL_LINEAR_BLEND_PROPERTY = "AnimationLinearBlend";
		/// <summary>
		/// These hold the same strings as SHOULDUSESTRAFEMOVEMENT_BOOL and
		/// VIEWTARGET_STRAFERUN_DEG_FLOAT, so either name addresses the same animator variable.
		/// </summary>
		private const string SHOULD_USE_STRAFE_MOVEMENT = "IN_ShouldUseStrafeMovement";
		private const string STRAFE_RUN_DEG = "IN_StrafeRun_Deg";
		/// <summary>
		/// Subtracted from the current time at the end of SetPositionAtTime to give
		/// CurrentAnimationTime. For example, a time of 7.5 with a start time of 6.0 yields 1.5.
		/// </summary>
		private float m_currentAnimationStartTime;
		private bool m_enableRootMotionExtraction;
		private float m_shuffleMotionProgress;
		private float m_shuffleMotionDegrees;

		#region Enums

		/// <summary>
		/// COUNT follows the last real value and equals the number of kinds before it (six), so it
		/// serves as a bound and is not a kind of character.
		/// </summary>
		public enum CharacterType
		{
			None,
			Runner,
			Infielder,
			Outfielder,
			Umpire,
			Coaches,
			COUNT
		}

		/// <summary>
		/// None is 0 and means no catch; COUNT equals 4, the number of values before it.
		/// </summary>
		public enum CatchType : uint
		{
			None = 0,
			AirCatch,
			ChestCatch,
			GroundCatch,
			COUNT
		}

		/// <summary>
		/// Written as an int to the animator's runner idle variable by
		/// AthleteStateRunnerIdleHandler on enter, and reset to Ready, which is 0, on exit. Count
		/// is a bound, not a state.
		/// </summary>
		public enum RunnerIdleState
		{
			Ready = 0,
			TakeLead,
			TakeLeadIdle,
			ReturnToBase,
			Count,
		}

		/// <summary>
		/// Stored in BatterExitState. UnInitialized is 0, so a property left at its default reports
		/// that value; Count is only a bound.
		/// </summary>
		public enum BatterExitStateType : int
		{
			UnInitialized = 0,
			RunningToStop,
			LookAtDugout,
			ReturnToDugout,
			Count,
		}

		/// <summary>
		/// Read by the catcher idle handler's NextState and set through SetCatcherReady, which the
		/// catcher idle and catcher throwing handlers call.
		/// </summary>
		public enum CatcherReadyStateType
		{
			Idle = 0,
			PreReady,
			Ready,
		}

		/// <summary>
		/// Held in DugoutAthletePosture; Standing is 0 and therefore the default.
		/// </summary>
		public enum DugoutAthletePostureType
		{
			Standing = 0,
			Sitting,
		}

		/// <summary>
		/// Written as an int to the FielderFakeActionType animator variable by
		/// AthleteStateFakeFielderReactionHandler. FielderIdle (0) is the value restored on exit
		/// and the one for which that handler's Update does nothing. FakeJumpCatch also skips the
		/// position adjustment there.
		/// </summary>
		public enum FielderFakeReactionType : uint
		{
			FielderIdle = 0,
			FakeJumpCatch,
			FakeDiveCatchRight,
			FakeDiveCatchLeft,
			COUNT,
		}

		/// <summary>
		/// Held in CurrentPitcherGestureType; PitcherGesture_Neutral is 0 and so is the default.
		/// </summary>
		public enum PitcherGestureType
		{
			PitcherGesture_Neutral = 0,
			PitcherGesture_NodNo,
			PitcherGesture_NodYes,
		}

		/// <summary>
		/// The umpire ready handlers set PreReady when they start and Ready when they exit.
		/// </summary>
		public enum UmpireReadyStateType
		{
			Idle = 0,
			PreReady,
			Ready,
		}

		/// <summary>
		/// Visual states passed to SetVisualState and Animator.TriggerAnimState. The values are
		/// implicit, so inserting a member shifts the number of every member after it. None (0) is
		/// the next state a handler ends into when its constructor was given no other.
		/// </summary>
		public enum StateType : uint
		{
			None = 0,
			Idle,
			FielderMoving,
			Catching,
			Throwing,
			PitchingIdle,
			Batting,
			SwingingBat,
			PitchingBall,
			BatterIntro,
			PitcherIntro,
			CatcherIdle,
			BatterStrikeOut,
			Out,
			BuntStance,
			Stopped,
			PitchingReady,
			BallFumble,
			BatterDropBat,
			BatterHitBall,
			SequenceMoving,
			CatcherPitchedBallMovement,
			StealBase,
			CatcherThrowing,
			Rotating,
			PitcherCatchingReturnBall,
			FielderPitchingIdle,
			SlidingToBase,
			InfielderPitchingStateReady,
			OutfielderPitchingStateReady,
			RunnerMoving,
			BatterPostBuntHit,
			BatterStartMoving,
			NOTINUSE,
			RunScored,
			FielderReaction,
			BatterHitByPitch,
			FielderWarmup,
			FielderThrowBall,
			FielderCatchBall,
			PracticePitchingBall,
			PickupBallStanding,
			FielderFakeReactions,
			DugoutIdle,
			RunnerIdle,
			UmpireDeclareRuling,
			PitcherReturn,
			HomeUmpireIdle,
			HomeUmpireReady,
			BaseUmpireIdle,
			BaseUmpireReady,
			CatcherReady,
			TimelineControlled,
			FielderIdle,
			BatterPostSwing,
			BallHeldPivot,
			CatcherPostBallMovement,
			BaseCoachAction,
			BallHeldIdle,
			PracticeSwinging,
			RunStopTurn,
			PitchingReadyAndPitch,
			BatterBaseRunIdle,
			BuntAction,
			BatterClearBox,
			BatterClearBoxIdle,
			CatcherStand,
			PitcherReadyHomeRunDerby,
			COUNT,
		}

		#endregion

		#region Fields

		private ClientGameObject m_lookAtViewTarget;
		private float m_currentWindUp;
		/// <summary>
		/// The pitch type and travel time are copied from the ball's ThrowController when the
		/// pitching-ball state is entered, so later reads see the values from that moment.
		/// </summary>
		private DB.PitchTypes m_cachedPitchType;
		private float m_cachedPitchDuration;
		private float m_stanceProgress;
		private float? m_stanceProgressTarget;
		private DelayedStateChangeInfo m_delayedStateChangeInfo;
		/// <summary>
		/// Index of the bracket last matched by AthleteStateSequenceMovingHandler. The next search
		/// starts here, so playback that moves forward usually finds its bracket on the first test.
		/// </summary>
		private int m_motionPointStartBracket;
		private SharedComponents.Component.SmoothTrail m_trail;
		private AthleteStateHandlerBase m_currentVisualStateHandler;
		private int m_lastBallClass;
		private bool m_isAffectedByCurrentReactionShot;
		private bool m_processRootMotionStateUpdate;
		private GameObject m_rootMotionPinnedBone;
		private int m_rootMotionStateChanging;
		private bool m_positionSet;
		private int athleteStatePitchingReadyAndPitchDelay;
		private AnimationControllerComponent.AnimationEventCallback m_athleteStateHandlerBase_animationEventCallback;

		#endregion

		#region Properties

		/// <summary>
		/// Optional run curve that the runner and sequence handlers move the athlete along. They
		/// set it back to null once the current time falls outside its window.
		/// </summary>
		public PlateVisual.RunCurve CurrentRunCurve { private get; set; }
		public List<AnimInfo> DefaultAnimInfo { private get; set; }
		public List<AnimInfo> AnimInfoList { private get; set; }
		/// <summary>
		/// Time-stamped plates the athlete moves through. The handlers search the list as if it
		/// were sorted by ascending Time, and with fewer than two points most position and rotation
		/// methods return without changing anything.
		/// </summary>
		public List<AthleteMotionPoint> MotionPoints { private get; set; }
		/// <summary>
		/// Segment index last chosen by AthleteStateRunnerMoving while points remain ahead of the
		/// current time.
		/// </summary>
		public int LastSimMotionPointIndex { get; private set; }
		/// <summary>
		/// Spline playback settings read by AthleteStateSequenceMovingHandler. When this is null,
		/// or names no cinematic, that handler's Update leaves the athlete where it is.
		/// </summary>
		public CinematicSequenceSplineDetails SequenceSplineDetails { get; private set; }
		public GameObject Glove { private get; set; }
		public GameObject LeftHandAttachPoint { private get; set; }
		public GameObject RightHandAttachPoint { private get; set; }
		public GameObject HeadAttachPoint { private get; set; }
		public float WindUpMessageFrequency { private get; set; }
		public float WindUpSpeed { private get; set; }
		public float DummySwingDuration { private get; set; }
		public float SwingAnimationDuration { private get; set; }
		public float BuntAnimationDuration { private get; set; }
		public float BuntStanceTransitionTime { private get; set; }
		public float StartSwingPercentage { private get; set; }
		public float SwingFollowThroughPercentage { private get; set; }
		public float StartBuntPercentage { private get; set; }
		public float BuntFollowThroughPercentage { private get; set; }
		public float FollowThroughAnimationScale { private get; set; }
		public float BatLength { private get; set; }
		public float RunnerTimeLeftToTakeLead { private get; set; }
		public float RunnerMaxWaitDurationToTakeLead { private get; set; }
		public RunnerIdleState BaseRunnerIdleState { private get; set; }
		public BatterExitStateType BatterExitState { private get; set; }
		public FielderFakeReactionType NextFielderFakeReactionType { private get; set; }
		public FielderFakeReactionType CurrentFielderFakeReactionType { private get; set; }
		public float FielderFakeReactionCutOffTime { private get; set; }
		public float FielderFakeDiveAnimDuration { private get; set; }
		public float FielderFakeDiveAnimMaxBallHeight { private get; set; }
		public float FielderFakeDiveBallNearDistance { private get; set; }
		public float FielderFakeDiveAnimMinGroundPerpDistance { private get; set; }
		public float FielderFakeDiveAnimMaxGroundPerpDistance { private get; set; }
		public bool ShouldDrawDebugFielderFakeDiveCatch { private get; set; }
		public float FielderFakeJumpAnimDuration { private get; set; }
		public float FielderFakeJumpAnimWithinGroundPerpDistance { private get; set; }
		public float FielderFakeJumpAnimMinBallHeight { private get; set; }
		public float FielderFakeJumpAnimMaxBallHeight { private get; set; }
		public float FielderFakeJumpBallNearDistance { private get; set; }
		public float BaseCoachActionAnimationDuration { private get; set; }
		[Category("020.Action Phase Anim Duration")]
		public float MovingAnimationDuration { private get; set; }
		[Category("020.Action Phase Anim Duration")]
		public float StoppedAnimationDuration { private get; set; }
		[Category("020.Action Phase Anim Duration")]
		public float CatchingAnimationDuration { private get; set; }
		[Category("020.Action Phase Anim Duration")]
		public float PickupBallStandingAnimationDuration { private get; set; }
		[Category("020.Action Phase Anim Duration")]
		public float RotatingAnimationDuration { private get; set; }
		[Category("020.Action Phase Anim Duration")]
		public float SlidingToBaseAnimationDuration { private get; set; }
		/// <summary>
		/// Read-only view of m_currentWindUp.
		/// </summary>
		public float CurrentWindUp => m_currentWindUp;
		/// <summary>
		/// Held at 0 on each update while the pitching-ball handler is active.
		/// </summary>
		public float TimeSincePitchRelease { get; protected set; }
		[SerializeIgnore]
		[TemplateIgnore(true)]
		[Browsable(false)]
		public AnimationControllerComponent Animator { get; protected set; }
		public LegacyAxisBoxColliderComponent TouchAndDragCollider { private get; set; }
		public VfxAthlete VfxAthlete { private get; set; }

		#region Root Motion Properties

		[Category("021.Root motion settings")]
		public string RootMotionPinnedBoneName { private get; set; }
		public float ShuffleAnimationLength { private get; set; }
		public float ShuffleAnimationMaxDegrees { private get; set; }
		public bool EnableShuffleMotion { get; }
		public bool EnableShuffleLeftMotion { private get; set; }
		public bool EnableShuffleRightMotion { private get; set; }
		public float ShuffleMotionDegrees { private get; set; }
		public bool EnableRootMotionExtraction { private get; set; }
		public GameObject RootObject { private get; set; }
		public GameObject RootMotionObject { private get; set; }

		#endregion // Root Motion Properties
		
		public SimAthleteDataState DataState { get; protected set; }
		public AthleteCardData CardData { get; protected set; }
		public AthleteConfig AthleteConfig { get; protected set; }
		/// <summary>
		/// Falls back to DB.PitchGroup.ID.None when no card data is loaded, so reading it does not
		/// dereference a null CardData.
		/// </summary>
		public DB.PitchGroup.ID AssignedPitchGroup => CardData != null ? CardData.AssignedPitchGroup : DB.PitchGroup.ID.None;
		public ClientTeam Team { get; protected set; }
		public bool IsLocalTeam { get; }
		public bool IsLocalTeamAttacking { get; }
		public bool IsLocalTeamDefending { get; }
		public bool IsOnlineMode { get; }
		public PlateVisual PlateAthleteIsStandingOn { get; }
		public float MoveToStanceMovementSpeed { get; }
		public PlateVisual PlateRunnerJustCameFrom { get; }
		public PlateVisual RunnerActionPhaseStartPlate { get; }
		public PlateVisual RunnerActionPhaseEndPlate { get; }
		public PlateVisual GroundRuleDoubleTargetPlate { get; }
		public bool IsInfielder { get; }
		public bool IsOutfielder { get; }
		public bool IsPlayingSwingAnim { get; }
		public float MaxMoveSpeed { get; }
		[SerializeIgnore]
		[TemplateIgnore(true)]
		[Browsable(false)]
		public float StanceProgress { private get; set; }
		public bool IsFemale { get; private set; }
		public bool IsBaseStealer { private get; set; }
		public Role CurrentRole { get; }
		public bool IsOnField { get; }
		public bool IsBatter { get; }
		public bool IsPitcher { get; }
		public bool IsCatcher { get; }
		public bool IsUmpire { get; }
		public bool IsHomeUmpire { get; }
		public bool IsBaseUmpire { get; }
		public bool IsBaseCoach { get; }

		public DatabaseComponent DatabaseComponent { get; }
		public DB.FieldingStrategy FieldingStrategy { get; }
		public Handedness Handedness { get; }
		public DB.PitchThrowStyle PitcherThrowStyle { get; }
		public bool HasInFielderRole { get; }
		public bool HasOutFielderRole { get; }
		public float FielderReactionTime { get; }
		public bool IsHoldingBall { get; }
		public bool IsHoldingBat { get; }
		public int Stamina { get; }
		public float StaminaPercentage { get; }
		public int MaxStamina { get; }

		/// <summary>
		/// Each movement rotation method overwrites this value outright. The exceptions are the
		/// slerp-based ones, which start from its present value.
		/// </summary>
		public Quaternion CurrentRotation { private get; set; }
		public BallVisual HeldBall { get; }
		public void LookAtRolesDefaultatDirection() { }
		public float LookAtMaxTurnAngle { get; protected set; }
		public float LookAtTurnHeadSpeed { get; protected set; }
		public ClientGameObject LookAtViewTarget { private get; set; }
		/// <summary>
		/// The umpire handlers write the same value here, to TargetViewTargetLeftRightBlendAmount
		/// and to the animator's LookAtLeftRightBlend, in one step.
		/// </summary>
		public float CurrentViewTargetLeftRightBlendAmount { private get; set; }
		public float TargetViewTargetLeftRightBlendAmount { private get; set; }

		public SwingAnimationTimings SwingAnimTimings { get; private set; }
		public float CloseCallAnimationDuration { private get; set; }
		private UmpireReadyStateType BaseUmpireReadyState { get; set; }
		private CatcherReadyStateType CatcherReadyState { get; set; }
		public float DugoutChangePostureMinWaitDuration { private get; set; }
		protected DugoutAthletePostureType DugoutAthletePosture { get; set; }
		private UmpireReadyStateType HomeUmpireReadyState { get; set; }
		public PitcherGestureType CurrentPitcherGestureType { private get; set; }
		public bool PitcherAlwaysNodNoOverride { private get; set; }

		#endregion

		/// <summary>
		/// Pairs a state with the time left before switching to it.
		/// </summary>
		public class DelayedStateChangeInfo
		{
			public float timeUntilStateChange;
			public StateType newState;
		}

		#region AnimInfo
		/// <summary>
		/// One row of an animation lookup: the mecanim state name to use for a given visual state,
		/// role, swing style and offspeed flag.
		/// </summary>
		[Serializable]
		public class AnimInfo
		{
			public StateType state;
			public Role role;
			public DB.SwingStyles swingStyle;
			public bool offspeed;
			public string mecanimStateName;
		}
		#endregion
		#region SwingAnimations
		/// <summary>
		/// Swing timing: the whole duration, the times at which the swing and the hit happen, and a
		/// blend fraction between swing planes.
		/// </summary>
		public struct SwingAnimationTimings
		{
			public float totalDuration;
			public float timeAtSwing;
			public float timeAtHit;
			public float percentageBetweenSwingPlanes;
		}
		#endregion

		#region Cinematic Types

		/// <summary>
		/// Settings for AthleteStateSequenceMovingHandler. progress is the time used to find the
		/// motion-point bracket, and speedMultiplier scales dt when the handler advances it.
		/// splineType chooses between position and rotation output, and cinematicToAbideBy decides
		/// whether the handler advances progress itself.
		/// </summary>
		public class CinematicSequenceSplineDetails
		{
			public float speedMultiplier;
			public float progress;
			public SequenceSplineType splineType;
			public CinematicComponent cinematicToAbideBy;
			public AthleteVisualCallback onFinished;
		}

		/// <summary>
		/// Selects how AthleteStateTimelineControllerAnimationHandler.SetPositionAtTime
		/// interpolates between plates. That class's OnEnter sets Linear, and the moving handler
		/// switches to EaseInOut after its base OnEnter.
		/// </summary>
		public enum InterpolationType
		{
			Linear,
			EaseInOut,
			StairStep
		}

		#endregion

		public delegate void AthleteVisualCallback(AthleteVisual athleteVisual);

		#region AthleteVisualState

		/// <summary>
		/// Base for every visual state handler. OnEnter starts the animator state given to the
		/// constructor and subscribes OnAnimationFinished; on completion that callback unsubscribes
		/// and calls End, which moves the athlete to NextState. Update and OnExit are empty here,
		/// so subclasses add per-frame work and cleanup. Handlers receive the athlete as an
		/// argument, and some cache the athlete or match controller in fields between OnEnter and
		/// OnExit.
		/// </summary>
		public abstract class AthleteStateHandlerBase
		{
			protected InterpolationType m_moveInterpolationType;

			private StateType m_visualStateType;
			private StateType m_nextStateAfterAnimation;

			/// <summary>
			/// Virtual so that subclasses can choose the follow-up state at the moment End runs. By
			/// default it returns the state given to the constructor.
			/// </summary>
			protected virtual StateType NextState => m_nextStateAfterAnimation;

			/// <summary>
			/// visualStateType is both the animator state triggered on enter and the state whose
			/// finish OnAnimationFinished stops listening to. Leaving nextStateAfterAnimation at
			/// None makes End request StateType.None.
			/// </summary>
			public AthleteStateHandlerBase(StateType visualStateType, StateType nextStateAfterAnimation = StateType.None)
			{
				m_visualStateType = visualStateType;
				m_nextStateAfterAnimation = nextStateAfterAnimation;
			}

			/// <summary>
			/// Runs when the animation finishes or when a subclass decides the state is over.
			/// NextState is read only at this point, so any side effects in an override of
			/// NextState happen here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void End(AthleteVisual athleteVisual)
			{
				Log("AthleteStateHandlerBase END()", LogGroup.Visuals);
				athleteVisual.SetVisualState(NextState);
			}

			/// <summary>
			/// Triggers the animator state and registers OnAnimationFinished with the athlete as
			/// user data. Subclasses that set animator variables before calling this have them in
			/// place when the state starts; those that set them after are changing a state already
			/// triggered.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void OnEnter(AthleteVisual athleteVisual)
			{
				athleteVisual.Animator.TriggerAnimState(m_visualStateType, OnAnimationFinished, athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void OnExit(AthleteVisual athleteVisual)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void Update(AthleteVisual athleteVisual, float dt)
			{
			}

			/// <summary>
			/// Unsubscribes before calling End, so a later finish of the same animator state does
			/// not call back into this handler.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected void OnAnimationFinished(AthleteVisual athleteVisual)
			{
				Log(String.Format("AthleteStateHandlerBase OnAnimationFinished {0}", this.GetType().Name), LogGroup.Visuals);
				athleteVisual.Animator.StopListeningToStateAnimationFinish(m_visualStateType, OnAnimationFinished);
				End(athleteVisual);
			}
		}

		/// <summary>
		/// Idle handler that, while an action phase is running, checks each frame whether to start
		/// the pre-catch animation.
		/// </summary>
		public class AthleteStateIdleHandler : AthleteStateHandlerBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				ClientMatchController matchController = (ClientMatchController)athleteVisual.MatchController;
				// Without a match controller or an active action phase controller there is nothing
				// to check.
				if (matchController != null && matchController.CurrentMatchState.CurrentActionPhaseController != null)
					UpdatePreCatchAnimCheck(athleteVisual);
			}

			/// <summary>
			/// Runs only for the athlete whose role is the phase's catching role, while the phase
			/// has not ended, pre-catch animation is enabled and no late air catch is playing. When
			/// the catch crosses a base, it hides this athlete's glove and reveals the pre-catch
			/// character. It then starts the pre-catch once the time left until the ball is
			/// controlled drops below the estimated animation length plus
			/// CatchController.PRE_CATCH_THRESHOLD.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected void UpdatePreCatchAnimCheck(AthleteVisual athleteVisual)
			{
				ClientMatchController matchController = (ClientMatchController)athleteVisual.MatchController;
				ActionPhaseController actionPhaseController = matchController.CurrentMatchState.CurrentActionPhaseController;
				if (actionPhaseController.HasEndedPhase() == false && athleteVisual.Role == actionPhaseController.CatchingRole && actionPhaseController.UsePreCatchAnimation == true)
				{
					if (actionPhaseController.PlayLateAirCatch == false)
					{
						// The glove is hidden on each qualifying frame. The character setup below
						// runs only while that character is still invisible, so the timeline
						// change happens when the character is first revealed.
						if (actionPhaseController.PreCatchAnimationCrossingBase)
						{
							if (athleteVisual.Glove != null)
								athleteVisual.Glove.SetActive(false);
							GameObject preCatchAnimCharacter = matchController.GameWorld.GetGameObjectById(actionPhaseController.PreCatchAnimCharacterID);
							if (preCatchAnimCharacter != null)
							{
								if (preCatchAnimCharacter.Visible == false)
								{
									// Hides the gloves of Team2CatchingTeam's pitcher and of each
									// of its infielders before the character is made visible.
									AthleteVisual catcherVisual = matchController.Team2CatchingTeam.PitcherVisualAthlete;
									if (catcherVisual != null)
										catcherVisual.ShowGlove(false);

									if (matchController.Team2CatchingTeam.InfielderVisualAthletes != null)
									{
										for (int i = 0; i < matchController.Team2CatchingTeam.InfielderVisualAthletes.Count; i++)
											matchController.Team2CatchingTeam.InfielderVisualAthletes[i].ShowGlove(false);
									}
									preCatchAnimCharacter.Visible = true;
									ActionPhaseTimeline actionPhaseTimeline = preCatchAnimCharacter.GetComponentOfType<ActionPhaseTimeline>();
									if (actionPhaseTimeline != null)
									{
										// The timeline state name is the catching role's name
										// followed by _PreCatch0; a role named X gives
										// X_PreCatch0.
										string stateEntrants = string.Format("{0}_PreCatch0", actionPhaseController.CatchingRole.ToString());
										actionPhaseTimeline.ChangeState(CinematicParams.TIMELINE_STATE, stateEntrants);
										Log(string.Format("AthleteVisual::UpdatePreCatchAnimCheck catch role {0}, state {1}", actionPhaseController.CatchingRole, stateEntrants), LogGroup.Kontrol);
									}
								}
							}
							else
							{
								ReportError(string.Format("AthleteVisual::UpdatePreCatchAnimCheck catch role {0}, preCatchAnimCharacter==NULL", actionPhaseController.CatchingRole));
							}
						}

						// Start test: with control expected at timer 12.0 and the timer at 11.2,
						// 0.8 remains, so if the estimate plus threshold is 1.0 the pre-catch
						// starts now. PreCatchIsPlaying is set before the message is sent, so the
						// message carries true and this block does not run again until the flag is
						// cleared.
						if (!actionPhaseController.PreCatchIsPlaying && actionPhaseController.BallControlledTime - matchController.Timer.Time < (actionPhaseController.PreCatchAnimationDurationEstimate + CatchController.PRE_CATCH_THRESHOLD))
						{
							Log(string.Format("AthleteVisual::UpdatePreCatchAnimCheck catch role {0} playing", actionPhaseController.CatchingRole), LogGroup.Kontrol);
							actionPhaseController.PreCatchIsPlaying = true;
							ReportTestingPopUp(
								string.Format("AthleteVisual::UpdatePreCatchAnimCheck catch role {0} playing", actionPhaseController.CatchingRole));

							CreateMessage("ActionPhasePlayPreCatchOnClient")
							   .WithParameterBool("PreCatchIsPlaying", actionPhaseController.PreCatchIsPlaying)
							   .SendGlobal();
						}
					}
				}
			}
		}

		/// <summary>
		/// Swing state that watches for the ball being hit. If a BallInBatReady event reports a
		/// result that is not obviously foul, Update processes the swing result once, and NextState
		/// switches to the after-hit state chosen on enter instead of the constructor's next state.
		/// </summary>
		public class AthleteStateSwingingBatAnimHandler : AthleteStateTimeScaledAnimationHandler
		{
			protected bool m_hasHitNonObviousFoulBall;
			protected bool m_wasResultProcessed;

			protected StateType m_stateAfterHittingBall;

			protected ClientMatchController m_matchController;
			protected BallVisual m_ball;

			protected override StateType NextState => m_hasHitNonObviousFoulBall ? m_stateAfterHittingBall : base.NextState;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				// Both flags are reset on enter so that a hit seen in an earlier swing does not
				// carry over into this one.
				m_hasHitNonObviousFoulBall = false;
				m_wasResultProcessed = false;

				m_matchController = (ClientMatchController)athleteVisual.MatchController;
				m_ball = m_matchController.Ball;

				// Any result other than a bunt goes to BatterHitBall. A bunt goes to BallFumble
				// when the ball's throw style is Bip, and to BatterPostBuntHit otherwise.
				m_stateAfterHittingBall =
					m_ball.SwingController.CurrentSwingResult != SwingResult.Bunt ? StateType.BatterHitBall :
					m_ball.SwingController.BallThrowStyle == BallThrowStyle.Bip ? StateType.BallFumble : StateType.BatterPostBuntHit;

				base.OnEnter(athleteVisual);

				// The stance target of 1 is sent only once the match timer has passed 10.
				if (m_matchController.Timer.Time > 10)
					athleteVisual.SendTargetStanceProgress(1);

				// Registered after the animation is triggered and removed in OnExit; without that
				// removal, OnBallHit would keep firing after the state ends.
				athleteVisual.m_matchController.RegisterGlobalEvent(GameEvent.BallInBatReady,
					OnBallHit);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				m_matchController.UnregisterGlobalEvent(GameEvent.BallInBatReady, OnBallHit);
				base.OnExit(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);

				// Processing waits for the next Update after the event, and m_wasResultProcessed
				// limits it to one call per enter.
				if (m_hasHitNonObviousFoulBall && !m_wasResultProcessed)
				{
					athleteVisual.ProcessSwingResult(m_ball.SwingController.BatSwingArgs);
					m_wasResultProcessed = true;
				}
			}

			/// <summary>
			/// Only SwingControllerArgs carry ball results. Any other args type is logged and
			/// replaced by a default BallResultsArgs before the foul test.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected void OnBallHit(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
			{
				BallResultsArgs ballResultsArgs;
				if (args is SwingControllerArgs ctrlArgs)
				{
					ballResultsArgs = ctrlArgs.BallResultsArgs;
				}
				else
				{
					Log($"Unsupported type of {nameof(GameEventArgs)} for {nameof(GameEvent)} {nameof(BallInBatReady)}. No {nameof(BallResultsArgs)} can be extracted.", LogGroup.Kontrol);
					ballResultsArgs = default;
				}

				if (ballResultsArgs.Collidable.State != CollidableState.Obviously_Foul)
				{
					m_hasHitNonObviousFoulBall = true;
				}
			}
		}

		/// <summary>
		/// Batting stance state. The swing receiver base listens for the matching swing or bunt;
		/// this class also places the athlete at the stance position and shows the swing aura while
		/// the state is active.
		/// </summary>
		public class AthleteStateBattingHandler : AthleteStateSwingRecieverBase
		{
			public BattingController m_battingController;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetBattingController(BattingController battingController)
			{
				m_battingController = battingController;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				// Runs after the base has registered its listeners and triggered the animation.
				athleteVisual.UpdateStancePosition();
				// VfxAthlete may be absent, in which case no aura is shown on enter and none is
				// hidden on exit.
				if (athleteVisual.VfxAthlete != null)
					athleteVisual.VfxAthlete.ShowSwingAura(true);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
				if (athleteVisual.VfxAthlete != null)
					athleteVisual.VfxAthlete.ShowSwingAura(false);
			}
		}

		/// <summary>
		/// Movement along the motion points. The timeline base places the athlete each frame, then
		/// SetAthletePositionAndRotation refines position and rotation with the elastic variants.
		/// The skeleton is drawn on enter, on exit and on every update.
		/// </summary>
		public class AthleteStateMovingHandler : AthleteStateTimelineControllerAnimationHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				athleteVisual.DrawSkeleton();
				// Set before the base triggers the animation, so the state starts with this branch
				// value.
				athleteVisual.Animator.SetVariableValue("StartMovingBranches", 0);
				base.OnEnter(athleteVisual);
				// Must follow base.OnEnter, which sets Linear; reversing the order would leave
				// this handler interpolating linearly.
				m_moveInterpolationType = InterpolationType.EaseInOut;
				athleteVisual.Animator.SetVariableValue(ANIM_PROGRESS_PROPERTY, 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				athleteVisual.DrawSkeleton();
				base.OnExit(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				// The base update sets CurrentPosition through SetPositionAtTime, and the call
				// below can then overwrite it.
				base.Update(athleteVisual, dt);
				athleteVisual.DrawSkeleton();
				SetAthletePositionAndRotation(athleteVisual, dt);
			}

			/// <summary>
			/// Calls the elastic rotation and position methods once for each motion point, except
			/// the last, whose Time has passed. Each call replaces CurrentRotation and
			/// CurrentPosition, so what remains is the result for the last such point, whose Time
			/// the rotation call uses as the move start. With points at 0, 2 and 4 and the time at
			/// 3, points 0 and 1 both qualify and point 1 decides.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void SetAthletePositionAndRotation(AthleteVisual athleteVisual, float dt)
			{
				float currentTime = (float)athleteVisual.CurrentTime;
				if (athleteVisual.MotionPoints.Count > 1)
				{
					for (int i = 0; i < athleteVisual.MotionPoints.Count - 1; i++)
					{
						if (athleteVisual.MotionPoints[i].Time <= currentTime)
						{
							SetElasticRotationInMotionDirectionAtTime(athleteVisual, athleteVisual.MotionPoints[i].Time, currentTime);
							SetElasticPositionAtTime(athleteVisual, athleteVisual.MotionPoints[i].Time, currentTime);
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the timeline base unchanged: the animator state from the constructor plus linear
		/// placement along the motion points.
		/// </summary>
		public class AthleteStateMovingLookAtBallHandler : AthleteStateTimelineControllerAnimationHandler
		{
		}

		/// <summary>
		/// Catcher idle state that records whether the team's ball master sent a BallInBatReady
		/// event while it was active, and adjusts the catcher's ready state when the state ends.
		/// </summary>
		public class AthleteStateStateCatcherIdleHandler : AthleteStateSimpleHandler
		{
			protected bool m_hasHitBall;
			protected AthleteVisual m_currentCatcherVisual;

			/// <summary>
			/// End reads this getter when the animation finishes, so its side effect happens then.
			/// A hit sets the catcher to Ready; without a hit, a catcher still in Ready is put back
			/// to Idle.
			/// </summary>
			protected override StateType NextState
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (m_currentCatcherVisual != null)
					{
						if (m_hasHitBall)
							m_currentCatcherVisual.SetCatcherReady(CatcherReadyStateType.Ready);
						else if (m_currentCatcherVisual.CatcherReadyState == CatcherReadyStateType.Ready)
							m_currentCatcherVisual.SetCatcherReady(CatcherReadyStateType.Idle);
					}

					return base.NextState;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				// The catcher visual is stored because NextState and OnBallHit have no athlete
				// parameter. The listener is registered before the animation is triggered.
				m_hasHitBall = false;
				m_currentCatcherVisual = athleteVisual;
				athleteVisual.m_matchController.RegisterGlobalEvent(GameEvent.BallInBatReady, OnBallHit);
				base.OnEnter(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				// Unregisters through the stored catcher visual; if OnEnter never ran, there is
				// nothing to remove.
				if (m_currentCatcherVisual != null)
					m_currentCatcherVisual.m_matchController.UnregisterGlobalEvent(GameEvent.BallInBatReady, OnBallHit);
				base.OnExit(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected void OnBallHit(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
			{
				// Only events sent by the catcher's own team's ball master count as a hit.
				if (sender == m_currentCatcherVisual.Team.BallMasterId)
					m_hasHitBall = true;
			}
		}

		/// <summary>
		/// Catcher ready state with static transition fields. Because the fields are static,
		/// EnableReadyToIdleTransition affects every instance of this handler class at once.
		/// </summary>
		public class AthleteStateCatcherReadyHandler : AthleteStateHandlerBase
		{
			static bool s_shouldTransitionToIdle = false;
			static float s_timeLeftToTransitionToIdle = 0;
			static float s_transitionToIdleWaitDuration = 0;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void EnableReadyToIdleTransition()
			{
				s_shouldTransitionToIdle = true;
				s_timeLeftToTransitionToIdle = 0;
				s_transitionToIdleWaitDuration = 0;
			}
		}

		/// <summary>
		/// Marks the catcher Ready as soon as the throwing animation has been triggered.
		/// </summary>
		public class AthleteStateCatcherThrowingHandler : AthleteStateHandlerBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				athleteVisual.SetCatcherReady(CatcherReadyStateType.Ready);
			}
		}

		/// <summary>
		/// Uses the base behaviour: trigger the state, then end into the next state when it
		/// finishes.
		/// </summary>
		public class AthleteStateDugoutIdleHandler : AthleteStateHandlerBase
		{
		}

		/// <summary>
		/// Pushes CurrentFielderFakeReactionType into the animator. While a dive reaction plays, it
		/// also moves any related fielder doing a fake jump catch toward the reacting athlete.
		/// </summary>
		public class AthleteStateFakeFielderReactionHandler : AthleteStateSimpleHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				// If the animator already holds this reaction type, nothing is changed and the
				// state is not reevaluated.
				if (athleteVisual.Animator.GetInteger("FielderFakeActionType") == (int)athleteVisual.CurrentFielderFakeReactionType)
					return;

				Assert(athleteVisual.Animator.SetVariableValue("FielderFakeActionType", (int)athleteVisual.CurrentFielderFakeReactionType), "Invalid Variable received");
				// Reevaluating makes the animator pick the branch for the new type within the
				// current state.
				athleteVisual.Animator.ReevaluateCurrentState("FielderReactionType");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
				// Restores the idle value so that the next enter starts from FielderIdle.
				Assert(athleteVisual.Animator.SetVariableValue("FielderFakeActionType", (int)FielderFakeReactionType.FielderIdle), "Invalid Variable received");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
				// Idle does nothing and a jump catch has no partner adjustment, so only the dive
				// reactions reach the loop.
				if (athleteVisual.CurrentFielderFakeReactionType != FielderFakeReactionType.FielderIdle)
				{
					if (athleteVisual.CurrentFielderFakeReactionType == FielderFakeReactionType.FakeJumpCatch)
						return;

					AthleteVisual lastFiedlerAthleteVisual = athleteVisual;
					Vector3 adjust = GameUtility.ComputeFielderOffsetAdjustment(athleteVisual.DatabaseComponent.Role);
					// Checks every remote AthleteVisual for another fielder doing a fake jump
					// catch whose role matches this one directly or through the shortstop or
					// outfielder pass-through mapping. adjust is multiplied by 4 for each match,
					// so the first uses 4 times the role offset and a second uses 16 times. Each
					// match is placed at a blend of its own X and Z and the previous athlete's,
					// weighted by ratio, which falls from 1 at the start of this animation to 0 at
					// its end. Y is kept.
					foreach (KeyValuePair<Component, uint> kv in Component.RemoteComponents(typeof(AthleteVisual)))
					{
						AthleteVisual otherAthleteVisual = kv.Key.GetComponentOfType<AthleteVisual>();
						if (otherAthleteVisual != null && otherAthleteVisual != athleteVisual &&
							(otherAthleteVisual.CurrentRole == athleteVisual.CurrentRole ||
							  otherAthleteVisual.CurrentRole == DefinitionsScriptsHelpers.ShortStopPassThrough(athleteVisual.CurrentRole) ||
							  otherAthleteVisual.CurrentRole == DefinitionsScriptsHelpers.OutFielderPassThrough(athleteVisual.CurrentRole)) &&
							otherAthleteVisual.CurrentFielderFakeReactionType == FielderFakeReactionType.FakeJumpCatch)
						{
							adjust *= 4;
							// Adjust the new fake reaction athlete to be closer to the previous athlete that was reacting on it's behalf
							float ratio = Math.SmoothStep(1, 0, athleteVisual.Animator.GetNormalizedTime());
							float x = Math.Lerp(otherAthleteVisual.CurrentPosition.X, lastFiedlerAthleteVisual.CurrentPosition.X, ratio);
							float z = Math.Lerp(otherAthleteVisual.CurrentPosition.Z, lastFiedlerAthleteVisual.CurrentPosition.Z, ratio);
							otherAthleteVisual.CurrentPosition = new Vector3(x + adjust.X, otherAthleteVisual.CurrentPosition.Y, z + adjust.Z);
							lastFiedlerAthleteVisual = otherAthleteVisual;
						}
					}
				}
			}
		}

		/// <summary>
		/// Idle look-around for runners and fielders during the pitch. Each athlete gets a random
		/// start delay, then looks at a randomly chosen target (the pitcher or a tagged field
		/// object) for a random time, and otherwise at its own head attach point. The timers live
		/// in m_lookAtTargets, keyed by athlete.
		/// </summary>
		public class AthleteStateFielderPitchingIdle : AthleteStateHandlerBase
		{
			/// <summary>
			/// Same string as INTERNAL_LINEAR_BLEND_PROPERTY on the outer class.
			/// </summary>
			public const string IDLE_ANIMATION_RANGE = "AnimationLinearBlend";
			/// <summary>
			/// Multipliers of the three sine terms averaged when Update draws a look duration.
			/// </summary>
			private const float NOISE_VAL_1 = 10f;
			private const float NOISE_VAL_2 = 20.0f;
			private const float NOISE_VAL_3 = 2f;
			/// <summary>
			/// Bounds, in the units of dt, for the delay before looking at a target and for how
			/// long one target is kept.
			/// </summary>
			private const float MIN_LOOK_AT_START_DELAY_TIME = 1f;
			private const float MAX_LOOK_AT_START_DELAY_TIME = 5f;
			private const float MIN_LOOK_AT_DURATION = 1.25f;
			private const float MAX_LOOK_AT_DURATION = 3f;
#pragma warning disable 414
			private const float MAX_DEGREES_HEAD_TURN = 90f;
#pragma warning restore

			/// <summary>
			/// COUNT is the upper bound passed to Random.Range when a target kind is drawn.
			/// </summary>
			enum TargetID
			{
				Pitcher = 0,
				RandomPosition,
				COUNT
			}

			private Dictionary<AthleteVisual, LookAtTargetInfo> m_lookAtTargets;

			/// <summary>
			/// Look-at timers and target for one athlete. The target is either an existing object
			/// set through TargetObj, or a look-at prefab instance created by TargetPos, which this
			/// object owns and destroys in Clear. Either setter clears first, which also zeroes
			/// both timers, so callers must set the timers after the target.
			/// </summary>
			public class LookAtTargetInfo
			{
				private GameObject m_TargetObj;
				private float m_DelayTimeUntilStartLookAtTarget;
				private float m_RemainingTimeTillNewTarget;
				private bool m_OwnsTargetObj;

				public GameObject TargetObj { get { return m_TargetObj; } set { Clear(); m_TargetObj = value; } }
				/// <summary>
				/// Creates a new prefab instance at the given local position each time it is set;
				/// Clear first destroys any instance owned before.
				/// </summary>
				public Vector3 TargetPos { set { Clear(); m_TargetObj = Object.Instantiate(PrefabManager.GetPrefabByName("Prefab_TargetNullLookAt").GetComponentOfType<GameObject>()); m_OwnsTargetObj = true; m_TargetObj.LocalPosition = value; } }
				public float DelayTimeUntilStartLookAtTarget { get { return m_DelayTimeUntilStartLookAtTarget; } set { m_DelayTimeUntilStartLookAtTarget = value; } }
				public float RemainingTimeTillNewTarget { get { return m_RemainingTimeTillNewTarget; } set { m_RemainingTimeTillNewTarget = value; } }

				/// <summary>
				/// Destroys the target's graphical object only when this info created it, so shared
				/// scene objects such as the pitcher survive. The timers are zeroed in every case.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public void Clear()
				{
					if (m_TargetObj != null)
					{
						if (m_OwnsTargetObj)
							Object.Destroy(m_TargetObj.GraphicalObject.GetGameObject());
						m_TargetObj = null;
					}
					m_OwnsTargetObj = false;
					m_DelayTimeUntilStartLookAtTarget = 0;
					m_RemainingTimeTillNewTarget = 0;
				}
			}

			/// <summary>
			/// Builds a new dictionary holding every runner, infielder and outfielder of every
			/// client team, each with a random start delay between 1 and 5 and no target time.
			/// Dictionary.Add throws if one athlete appears in two of these lists.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				m_lookAtTargets = new Dictionary<AthleteVisual, LookAtTargetInfo>();
				foreach (var team in athleteVisual.MatchController.GameWorld.GetAllClientTeams())
				{
					foreach (var runner in team.RunnerVisualAthletes)
					{
						m_lookAtTargets.Add(runner, new LookAtTargetInfo() { DelayTimeUntilStartLookAtTarget = Random.Range(MIN_LOOK_AT_START_DELAY_TIME, MAX_LOOK_AT_START_DELAY_TIME), RemainingTimeTillNewTarget = 0 });
					}
					foreach (var fielder in team.InfielderVisualAthletes)
					{
						m_lookAtTargets.Add(fielder, new LookAtTargetInfo() { DelayTimeUntilStartLookAtTarget = Random.Range(MIN_LOOK_AT_START_DELAY_TIME, MAX_LOOK_AT_START_DELAY_TIME), RemainingTimeTillNewTarget = 0 });
					}
					foreach (var fielder in team.OutfieldVisualAthletes)
					{
						m_lookAtTargets.Add(fielder, new LookAtTargetInfo() { DelayTimeUntilStartLookAtTarget = Random.Range(MIN_LOOK_AT_START_DELAY_TIME, MAX_LOOK_AT_START_DELAY_TIME), RemainingTimeTillNewTarget = 0 });
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
				// These stay 0 for athletes skipped by the countdown block below, which sends them
				// to the default branch at the end.
				float delayTimeUntilStartLookAtTarget = 0;
				float remainingTimeTillNewTarget = 0;
				// Batters, catchers and umpires take no new targets here. Every other on-field
				// athlete updated in this state must have an entry from OnEnter, since the
				// dictionary indexer throws on a missing key.
				if (athleteVisual.IsOnField && !athleteVisual.IsBaseUmpire && !athleteVisual.IsHomeUmpire && !athleteVisual.IsBatter && !athleteVisual.IsCatcher)
				{
					// currentTime is a local copy of the athlete's time, lowered by dt when the
					// current target is visible; the athlete's own time is not changed.
					NumberMessageParam currentTime = new NumberMessageParam { DoubleValue = athleteVisual.CurrentTime };
					if (m_lookAtTargets[athleteVisual].TargetObj != null)
						currentTime.DoubleValue -= m_lookAtTargets[athleteVisual].TargetObj.Visible ? dt : 0.0f;

					// Each pass picks a new target and raises currentTime by one look duration,
					// and the loop stops once currentTime is positive. The duration is
					// r*(3-1.25)+1.25, so r=0.5 gives 2.125 and r=0 gives 1.25.
					while (currentTime.DoubleValue <= 0.0f)
					{
						float t0 = Ixtarex.Util.Random.Range(0.0f, 360f);
						float r = 0.5f * Ixtarex.Util.Random.Range(1.0f, ((Ixtarex.Util.Math.Sin(t0 * NOISE_VAL_1) + Ixtarex.Util.Math.Sin(t0 * NOISE_VAL_2) + Ixtarex.Util.Math.Sin(t0 / 180.0f * 3.14159f * NOISE_VAL_3)) / 3.0f));
						remainingTimeTillNewTarget = r * (MAX_LOOK_AT_DURATION - MIN_LOOK_AT_DURATION) + MIN_LOOK_AT_DURATION;
						TargetID random = (TargetID)Ixtarex.Util.Random.Range((int)TargetID.Pitcher, (int)TargetID.COUNT);
						switch (random)
						{
							case TargetID.Pitcher:
								{
									// Uses Team1PitchingTeam's pitcher if there is one, otherwise
									// Team2PitchingTeam's. If neither exists, the error is
									// reported and the previous target stays.
									AthleteVisual target = athleteVisual.MatchController.Team1PitchingTeam.PitcherVisualAthlete != null ?
									athleteVisual.MatchController.Team1PitchingTeam.PitcherVisualAthlete :
									athleteVisual.MatchController.Team2PitchingTeam.PitcherVisualAthlete;
									if (target != null)
									{
										m_lookAtTargets[athleteVisual].TargetObj = target;
										m_lookAtTargets[athleteVisual].DelayTimeUntilStartLookAtTarget = Random.Range(MIN_LOOK_AT_START_DELAY_TIME, MAX_LOOK_AT_START_DELAY_TIME);
										m_lookAtTargets[athleteVisual].RemainingTimeTillNewTarget = remainingTimeTillNewTarget;
									}
									else
									{
										ReportError($"AthleteStateFielderPitchingIdle Update() Team1PitchingTeam.PitcherVisualAthlete Team2PitchingTeam.PitcherVisualAthlete object is null for: {athleteVisual.CurrentRole.ToString()} TargetId.Pitcher");
									}
									break;
								}
							case TargetID.RandomPosition:
								{
									// Takes the first component whose type is exactly
									// PersistentGameObject, so subclasses are skipped, and whose
									// tag contains the random look-at tag.
									var persistentGameObjects = athleteVisual.MatchController.GetComponentsOfType<PersistentGameObject>();
									foreach (var persistObject in persistentGameObjects)
									{
										if (persistObject.GetType() == typeof(PersistentGameObject) && persistObject.Tag.Contains(AnimatorStrings.RandomLookAtTargetObjTag))
										{
											m_lookAtTargets[athleteVisual].TargetObj = persistObject;
											m_lookAtTargets[athleteVisual].DelayTimeUntilStartLookAtTarget = Random.Range(MIN_LOOK_AT_START_DELAY_TIME, MAX_LOOK_AT_START_DELAY_TIME);
											m_lookAtTargets[athleteVisual].RemainingTimeTillNewTarget = remainingTimeTillNewTarget;
											break;
										}
										ReportError($"AthleteStateFielderPitchingIdle Update() Could not find random lookAt object for role: {athleteVisual.CurrentRole.ToString()} TargetId.RandomPostion");
									}
									break;
								}
						}
						currentTime.DoubleValue += r * (MAX_LOOK_AT_DURATION - MIN_LOOK_AT_DURATION) + MIN_LOOK_AT_DURATION;
					}
				}

				// The target time counts down only while a visible target exists; the start delay
				// counts down every frame.
				if (athleteVisual.IsOnField && !athleteVisual.IsBaseUmpire && !athleteVisual.IsHomeUmpire)
				{
					m_lookAtTargets[athleteVisual].RemainingTimeTillNewTarget -= m_lookAtTargets[athleteVisual].TargetObj != null && m_lookAtTargets[athleteVisual].TargetObj.Visible ? dt : 0.0f;
					m_lookAtTargets[athleteVisual].DelayTimeUntilStartLookAtTarget -= dt;
					delayTimeUntilStartLookAtTarget = m_lookAtTargets[athleteVisual].DelayTimeUntilStartLookAtTarget;
					remainingTimeTillNewTarget = m_lookAtTargets[athleteVisual].RemainingTimeTillNewTarget;
				}

				// There are three outcomes. Within the start delay, the athlete looks at the head
				// attach point with no head turn. With target time left, it looks at the target.
				// Otherwise it returns to the head attach point. Umpires skip the countdowns
				// above, so their local times stay 0 and they reach only the last branch.
				if (delayTimeUntilStartLookAtTarget > 0)
				{
					athleteVisual.LookAtTimeLeft = 10000;
					athleteVisual.LookAt(athleteVisual.HeadAttachPoint);
					athleteVisual.Animator.SetVariableValue(AnimatorStrings.FielderPitchingIdleHeadTurnAngle, 0.0f);
					if (athleteVisual.debugData != null)
						athleteVisual.debugData.lookAtViewtarget_ = "Default";
				}
				else if (remainingTimeTillNewTarget > 0)
				{
					// While target time remains, it is passed on as LookAtTimeLeft. With no target
					// object, only LookAtTimeLeft changes.
					athleteVisual.LookAtTimeLeft = remainingTimeTillNewTarget;
					if (m_lookAtTargets[athleteVisual].TargetObj != null)
					{
						athleteVisual.LookAt(m_lookAtTargets[athleteVisual].TargetObj);
						if (athleteVisual.debugData != null)
							athleteVisual.debugData.lookAtViewtarget_ = m_lookAtTargets[athleteVisual].TargetObj.Name;
					}
				}
				else
				{
					athleteVisual.LookAtTimeLeft = 10000;
					athleteVisual.LookAt(athleteVisual.HeadAttachPoint);
					athleteVisual.Animator.SetVariableValue(AnimatorStrings.FielderPitchingIdleHeadTurnAngle, 0.0f);
					if (athleteVisual.debugData != null)
						athleteVisual.debugData.lookAtViewtarget_ = "Default";
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
				// Drops every entry; the next OnEnter builds a new dictionary.
				m_lookAtTargets.Clear();
			}
		}

		/// <summary>
		/// Pitch delivery state. It sets the windup length from the pitcher's card and stamina,
		/// takes a snapshot of the pitch and computes when release happens. The time-scaled base
		/// then runs the state for the duration its calculator returns.
		/// </summary>
		public class AthleteStatePitchingBallHandler : AthleteStateTimeScaledAnimationHandler
		{
			protected bool m_useRootMotion;
			private float m_timeTillPitchRelease;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				m_useRootMotion = false;
				base.OnEnter(athleteVisual);
				if (athleteVisual.CardData != null)
				{
					bool randomSpeed = false;
					// speedMultiplier comes from the pitch group and the stamina percentage. That
					// call sets randomSpeed, and when it is true, up to 0.03 is added to the
					// durations below.
					float speedMultiplier = athleteVisual.CardData.GetPitchSpeedMultiplierByGroupAndStaminaPercentage(athleteVisual.AssignedPitchGroup, athleteVisual.StaminaPercentage, ref randomSpeed);
					DB.PitchGroup pitchGroup = DB.PitchGroup.Get(athleteVisual.AssignedPitchGroup);
					// The windup group duration is divided by the multiplier; for example, 1.2
					// with multiplier 1.5 and no jitter gives 0.8. This value feeds
					// m_timeTillPitchRelease, while the calculator set next replaces
					// m_animationDuration on the first Update.
					m_animationDuration = (pitchGroup.PitchWindUpDuration + (randomSpeed == true ? Random.Range(0f, 0.03f) : 0)) / speedMultiplier;
					// The lambda captures speedMultiplier and randomSpeed from this enter and uses
					// the pitch's own duration. Without CardData no calculator is assigned here,
					// yet the time-scaled base invokes it on its first Update.
					m_durationCalculator = athleteVisual =>
						(athleteVisual.CardData.GetPitchByGroup(athleteVisual.AssignedPitchGroup).Duration + (randomSpeed == true ? Random.Range(0f, 0.03f) : 0)) / speedMultiplier;
				}


				// Reaches the ball through the team's pitcher visual, so the team must have one.
				BallVisual ball = athleteVisual.Team.PitcherVisualAthlete.m_matchController.Ball;
				athleteVisual.m_cachedPitchType = ball.ThrowController.CurrentPitchType;
				athleteVisual.m_cachedPitchDuration = ball.ThrowController.TravelTime;
				if (ball.MatchController != null && ball.MatchController.CurrentMatchState != null && ball.MatchController.CurrentMatchState.CurrentActionPhaseController != null)
				{
					ActionPhaseController actionPhaseController = ball.MatchController.CurrentMatchState.CurrentActionPhaseController;
					// Release time is half the windup, scaled by 0.6667 when the pitch is
					// simulated: 0.8 gives 0.4, or about 0.267 when simulated. The QDJ log prints
					// the unscaled half.
					float overallSpeedMultiplier = actionPhaseController.SimulatePitch ? 0.6667f : 1f;
					m_timeTillPitchRelease = m_animationDuration / 2 * overallSpeedMultiplier;
					if (athleteVisual.Role == Role.QDJ)
						ReportVerbose(string.Format("AthleteVisual::OnEnter gameTime {0} OnPitchRelease at {1}", Timer.Time, m_animationDuration / 2));
				}
				else
				{
					ReportError("AthleteVisual::OnEnter [AthleteStatePitchingBallHandler ActionPhaseController NULL]");
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				// Clears the ignore-root-motion flag on the way out.
				Assert(athleteVisual.Animator.SetVariableValue(AnimatorStrings.AthleteIgnoreRootMotion, 0), "Invalid Variable");
				base.OnExit(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
				athleteVisual.TimeSincePitchRelease = 0;
			}
		}

		/// <summary>
		/// Pitching idle shows the pitcher-ready display on enter. On exit, unless the animator's
		/// action type is -1, it randomly chooses which idle the next action type uses.
		/// </summary>
		public class AthleteStatePitchingIdleHandler : AthleteStateSimpleHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				athleteVisual.DisplayPitcherReady();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);

				// -1 leaves the action type untouched.
				if (athleteVisual.Animator.GetInteger("AthleteActionType") == -1)
					return;

				//Random between maintaining arm idle or ball idle
				if (Random.Range(0, 100) > 50)
                    athleteVisual.Animator.SetVariableValue("AthleteActionType", 0);
                else
                {
                    // Value 3 also clears StopedPreparation; the 0 branch does not touch it.
                    athleteVisual.Animator.SetVariableValue("AthleteActionType", 3);
                    athleteVisual.Animator.SetVariableValue("StopedPreparation", false);
                }
            }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
			}
		}

		/// <summary>
		/// Plays the pitcher return animation after the base enter and clears the
		/// ball-on-throwing-hand flag on exit.
		/// </summary>
		public class AthleteStatePitcherReturnHandler : AthleteStateSimpleHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				athleteVisual.PlayPitcherReturnAnimation();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
				Assert(athleteVisual.Animator.SetVariableValue(AnimatorStrings.Local_BallOnPitcherThrowingHand, 0), "Invalid Variable");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
			}
		}
		//Pitching ready without warmpup
		public class AthleteStatePitchingReadyHandler : AthleteStateHandlerBase
		{
			/// <summary>
			/// Bounds, in the units of Animator.GetTimeDelta, for how long the pitcher keeps
			/// choosing where to look. OnEnter draws a value between them; a random 0.3 gives
			/// 0.3*10+5 = 8.
			/// </summary>
			protected static int LOOK_AT_WAIT_MIN_DURATION = 5;
			protected static int LOOK_AT_WAIT_MAX_DURATION = 15;
			/// <summary>
			/// Plate the pitcher should look at, recomputed on every update while the wait lasts.
			/// </summary>
			protected PlateId m_NextLookAt;
			protected List<PlateId> m_BaseRunners = new List<PlateId>();
			protected float m_LookAtWaitDuration;

			/// <summary>
			/// Animator integer holding the plate the pitcher looks at.
			/// </summary>
			private const string PITCHER_LOOKAT_BASE_INT = "LookAtBase";

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);

				m_LookAtWaitDuration = (float)Ixtarex.Util.Random.RandomDouble() * (LOOK_AT_WAIT_MAX_DURATION - LOOK_AT_WAIT_MIN_DURATION) + LOOK_AT_WAIT_MIN_DURATION;
				// When the random draw is above 20, the occupied bases among first, second and
				// third are recorded as look candidates; otherwise the list gains nothing on this
				// enter.
				if (Random.Range(0,100) > 20)
				{
					if (athleteVisual.IsAnyOccupied(Base.FIRST) == true)
						m_BaseRunners.Add(Base.FIRST);
					if (athleteVisual.IsAnyOccupied(Base.SECOND) == true)
						m_BaseRunners.Add(Base.SECOND);
					if (athleteVisual.IsAnyOccupied(Base.THIRD) == true)
						m_BaseRunners.Add(Base.THIRD);
				}
				// Starts at -1, so a later plate id other than -1 counts as a change in
				// SetPitcherLookAt.
				athleteVisual.Animator.SetVariableValue(PITCHER_LOOKAT_BASE_INT, -1);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);

				// While the wait lasts, a new look plate is drawn on every update and passed to
				// SetPitcherLookAt, which ignores it when unchanged. The wait then decreases by
				// the animator's time delta.
				if (m_LookAtWaitDuration > 0)
				{
					AthleteVisual batter = athleteVisual.ParentTeam.OppositeTeam.BatterVisualAthlete;
					if (m_BaseRunners.Count > 0)
					{
						if (batter != null)
						{
							// Two draws are made per update. randomWait above 50 lets a base be
							// chosen; otherwise the batter's plate is used. randomBasePercent
							// below 25 prefers first, 26 to 49 second, 51 to 74 third, and any
							// other value, including exactly 25 and 50, prefers the batter's base.
							// A preferred base that is not recorded is replaced by a random
							// recorded one.
							int randomBasePercent = Random.Range(0, 100);
							int randomWait = Random.Range(0, 100);
							m_NextLookAt = batter.ParentMatchController.CurrentMatchState.CurrentBatter;

							if (randomWait > 50)
							{
								if (randomBasePercent < 25)
									m_NextLookAt = (m_BaseRunners.Contains(Base.FIRST)) ? Base.FIRST :
											(m_BaseRunners.Count > 0) ? m_BaseRunners[Random.Range(0, m_BaseRunners.Count)] : m_NextLookAt;
								else if (randomBasePercent > 25 && randomBasePercent < 50)
									m_NextLookAt = (m_BaseRunners.Contains(Base.SECOND)) ? Base.SECOND :
										(m_BaseRunners.Count > 0) ? m_BaseRunners[Random.Range(0, m_BaseRunners.Count)] : m_NextLookAt;
								else if (randomBasePercent > 50 && randomBasePercent < 75)
									m_NextLookAt = (m_BaseRunners.Contains(Base.THIRD)) ? Base.THIRD : (m_BaseRunners.Count > 0) ? m_BaseRunners[Random.Range(0, m_BaseRunners.Count)] : m_NextLookAt;
								else
									m_NextLookAt = (m_BaseRunners.Contains(Base.BATTER)) ? Base.BATTER :
										(m_BaseRunners.Count > 0) ? m_BaseRunners[Random.Range(0, m_BaseRunners.Count)] : m_NextLookAt;
							}
							else
							{
								if (batter != null)
									m_NextLookAt = batter.ParentMatchController.CurrentMatchState.CurrentBatter;
								else if (m_BaseRunners.Count > 0)
									m_NextLookAt = m_BaseRunners[Random.Range(0, m_BaseRunners.Count)];
								else
								{
									m_NextLookAt = Base.MOUND;
									athleteVisual.Animator.SetVariableValue(PITCHER_LOOKAT_BASE_INT, m_NextLookAt);
								}
							}
						}
					}
					else
					{
						// With no recorded runners, the batter's plate is used, or the previous
						// choice stays when there is no batter.
						if (batter != null)
						{
							m_NextLookAt = batter.ParentMatchController.CurrentMatchState.CurrentBatter;
						}
					}

					SetPitcherLookAt(athleteVisual, m_NextLookAt);
					m_LookAtWaitDuration -= athleteVisual.Animator.GetTimeDelta();
				}
			}

			/// <summary>
			/// Writes the plate id and reevaluates the animator only when the value differs from
			/// the current one, so the per-update calls with the same plate do not reevaluate the
			/// state each frame.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetPitcherLookAt(AthleteVisual athleteVisual, PlateId value)
			{
				int plateStateEntrants = (int)value;
				int currentPlateStateEntrants = athleteVisual.Animator.GetInteger(PITCHER_LOOKAT_BASE_INT);
				if (plateStateEntrants == currentPlateStateEntrants)
				{
					return;
				}

				athleteVisual.Animator.SetVariableValue(PITCHER_LOOKAT_BASE_INT, plateStateEntrants);
				athleteVisual.Animator.ReevaluateCurrentState();
			}
		}

		/// <summary>
		/// Runner movement between plates. The runner faces away from the plate just left, then
		/// moves along the motion points with staged speed factors, or along CurrentRunCurve when
		/// there are fewer than two points.
		/// </summary>
		public class AthleteStateRunnerMoving : AthleteStateMovingHandler
		{
			private const float SpeedTimeOffset = 0.1f;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				PlateVisual plateVisual = athleteVisual.PlateRunnerJustCameFrom;
				Vector3 plateDirection = plateVisual.Position;
				// Points from the plate the runner just left toward the runner's current position.
				athleteVisual.Forward = (athleteVisual.CurrentPosition - plateDirection).GetNormalized();
				athleteVisual.m_matchController.RegisterGlobalEvent(GameEvent.OnAthletePositionAdjustmentFinished, athleteVisual.OnPositionAdjustmentFinished);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SetAthletePositionAndRotation(AthleteVisual athleteVisual, float dt)
			{
				float currentTime = (float)athleteVisual.CurrentTime;
				// With fewer than two points, only the run curve moves the runner. timeLeft = (now
				// - EndTime) / TotalTime, clamped to 0..1, blends from EndPos toward StartPos;
				// EndTime 5, TotalTime 2 and time 6 give 0.5, the midpoint. At 0 or 1 the runner
				// sits on EndPos or StartPos and the curve is cleared.
				if (athleteVisual.MotionPoints.Count < 2)
				{
					if (athleteVisual.CurrentRunCurve != null)
					{
						float timeLeft = (currentTime - athleteVisual.CurrentRunCurve.EndTime) / athleteVisual.CurrentRunCurve.TotalTime;
						timeLeft = Math.Clamp(timeLeft, 0, 1);
						if (Debug.isVisualsTestsMode)
							athleteVisual.CurrentPosition = Math.Vector3Lerp(athleteVisual.CurrentRunCurve.EndPos, athleteVisual.CurrentRunCurve.StartPos, GetCustomRate(timeLeft));
						else
							athleteVisual.CurrentPosition = Math.Vector3SmoothStep(athleteVisual.CurrentRunCurve.EndPos, athleteVisual.CurrentRunCurve.StartPos, timeLeft);

						if (timeLeft <= 0 || timeLeft >= 1)
							athleteVisual.CurrentRunCurve = null;
					}
					return;
				}

				// The segment is the first i whose next point is later than now. If every point
				// has already passed, the defaults stay: segment 0, with the plate the athlete is
				// standing on as the start position.
				int currentMotionPoint = 0;
				Vector3 previousPlatePosition = athleteVisual.PlateAthleteIsStandingOn.Position;
				for (int i = 0; i < athleteVisual.MotionPoints.Count - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time > currentTime)
					{
						currentMotionPoint = i;
						athleteVisual.LastSimMotionPointIndex = i;

						// Without a Game instance the start position falls back to the origin.
						previousPlatePosition = Game.instance != null ? Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[i].PlateID).Position : Vector3.Zero;

						break;
					}
				}

				// The target is the plate of the segment's end point, or the action phase start
				// plate when there is no Game instance.
				PlateVisual currentPlate = Game.instance != null ? Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[currentMotionPoint + 1].PlateID) : athleteVisual.RunnerActionPhaseStartPlate;
				Vector3 currentPlatePosition = currentPlate.Position;

				float duration = athleteVisual.MotionPoints[currentMotionPoint + 1].Time - athleteVisual.MotionPoints[currentMotionPoint].Time;
				// A zero or negative segment length puts the runner straight on the target plate.
				if (duration <= 0)
					athleteVisual.CurrentPosition = currentPlatePosition;
				else
				{
					// The raw fraction minus 0.1 selects a factor that scales the fraction before
					// interpolating: 0.8 for (0.75, 0.9], 0.9 for (0.55, 0.75], 1.05 for (0.25,
					// 0.55], and 1 elsewhere. A fraction of 0.5 becomes 0.525, and 0.9 becomes
					// 0.72.
					float timeDiffRatio = (currentTime - athleteVisual.MotionPoints[currentMotionPoint].Time) / duration;
					float movementRatio = timeDiffRatio - 0.1f;
					float overShootRatio = 1;

					if (movementRatio <= 0.9f && movementRatio > 0.75f)
						overShootRatio = 0.8f;
					else if (movementRatio <= 0.75f && movementRatio > 0.55f)
						overShootRatio = 0.9f;
					else if (movementRatio <= 0.55f && movementRatio > 0.35f)
						overShootRatio = 1.05f;
					else if (movementRatio <= 0.35f && movementRatio > 0.25f)
						overShootRatio = 1.05f;

					if (currentMotionPoint <= athleteVisual.MotionPoints.Count - 1)
						timeDiffRatio *= overShootRatio;

					// Visual tests interpolate linearly through GetCustomRate; normal play uses a
					// smooth step.
					if (Debug.isVisualsTestsMode)
						athleteVisual.CurrentPosition = Math.Vector3Lerp(previousPlatePosition, currentPlatePosition, GetCustomRate(timeDiffRatio));
					else
						athleteVisual.CurrentPosition = Math.Vector3SmoothStep(previousPlatePosition, currentPlatePosition, timeDiffRatio);
				}
			}

			/// <summary>
			/// Places and orients the runner for an explicit time rather than the athlete's clock.
			/// The segment ends at the first point later than that time. Toward most plates the
			/// fraction is eased twice, through Math.SmoothStep and then Vector3SmoothStep; a
			/// segment ending on the plate CurrentBatter identifies is linear. Rotation faces along
			/// the segment whenever its ends differ.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetPositionAndRotationAtTime(AthleteVisual athleteVisual, float time)
			{
				int motionPointCount = athleteVisual.MotionPoints.Count;
				if (motionPointCount < 2)
					return;

				int currentMotionPoint = motionPointCount - 1;
				PlateVisual nextPlate = athleteVisual.PlateAthleteIsStandingOn;
				int nextPlateId = Base.MOUND;
				// Without a standing plate there is no fallback position, so the call reports an
				// error and returns.
				if (nextPlate == null)
				{
					ReportError(string.Format("{0}.SetPositionAtTime: not plate visual set for next plate!", athleteVisual.Role));
					return;
				}

				Vector3 nextPlatePosition = nextPlate.Position;
				for (int i = 0; i < motionPointCount - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time > time)
					{
						currentMotionPoint = i;
						nextPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[i + 1].PlateID);
						nextPlateId = athleteVisual.MotionPoints[i + 1].PlateID;
						nextPlatePosition = nextPlate.Position;
						break;
					}
				}

				PlateVisual currentPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[currentMotionPoint].PlateID);
				Vector3 currentPlatePosition = currentPlate.Position;

				float duration = athleteVisual.MotionPoints[currentMotionPoint + 1].Time - athleteVisual.MotionPoints[currentMotionPoint].Time;
				if (duration <= 0)
					athleteVisual.CurrentPosition = nextPlatePosition;
				else
				{
					float timeDiffRatio = (time - athleteVisual.MotionPoints[currentMotionPoint].Time) / duration;

					bool useSmoothStep = athleteVisual.ParentMatchController.CurrentMatchState.CurrentBatter != nextPlateId;
					if (Debug.isVisualsTestsMode)
						athleteVisual.CurrentPosition = Math.Vector3Lerp(currentPlatePosition, nextPlatePosition, GetCustomRate(timeDiffRatio));
					else if (useSmoothStep)
						athleteVisual.CurrentPosition = Math.Vector3SmoothStep(currentPlatePosition, nextPlatePosition, Math.SmoothStep(timeDiffRatio));
					else
						athleteVisual.CurrentPosition = Math.Vector3Lerp(currentPlatePosition, nextPlatePosition, timeDiffRatio);

					if (currentPlatePosition != nextPlatePosition)
						athleteVisual.CurrentRotation = Quaternion.LookRotation((nextPlatePosition - currentPlatePosition).GetNormalized());
				}
			}
		}

		/// <summary>
		/// Cinematic movement. It advances the spline progress unless the cinematic drives athlete
		/// time, finds the motion-point bracket containing that progress, and computes an
		/// interpolated position or, for rotation splines, an angle. Outside the brackets it holds
		/// the first or last point and sets the run animation blend and speed. An active run curve
		/// can then override the result.
		/// </summary>
		public class AthleteStateSequenceMovingHandler : AthleteStateTimelineControllerAnimationHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
				// A paused sequence leaves everything, including progress, unchanged.
				if (athleteVisual.ParentMatchController.IsSequencePaused)
					return;

				if (athleteVisual.SequenceSplineDetails == null || athleteVisual.SequenceSplineDetails.cinematicToAbideBy == null)
					return;

				CinematicComponent activeController = athleteVisual.SequenceSplineDetails.cinematicToAbideBy;
				// When the cinematic drives athlete time, or has ended, progress is read here but
				// not advanced.
				if (activeController.DrivesAthleteTime == false && activeController.HasEnded() == false)
					athleteVisual.SequenceSplineDetails.progress = Actions.Move(dt * athleteVisual.SequenceSplineDetails.speedMultiplier, athleteVisual.SequenceSplineDetails.progress);

				float time = athleteVisual.SequenceSplineDetails.progress;
				// The starting value is the current position for position splines and zero for
				// rotation splines, and it is used if no branch below replaces it.
				Vector3 position = athleteVisual.SequenceSplineDetails.splineType == SequenceSplineType.Position ? athleteVisual.CurrentPosition : Vector3.Zero;
				// Brackets run from index 0 to count-3, each spanning a point and the next, so the
				// span between the last two points is never a bracket. The search starts at the
				// cached bracket and, failing that, wraps to scan from 0 up to it; a sequence
				// moving forward usually matches on the first test.
				int bracketCount = athleteVisual.MotionPoints.Count - 2;
				int bracketIndex = athleteVisual.m_motionPointStartBracket;
				while (bracketIndex < bracketCount)
				{
					if (InBracketRange(time, bracketIndex))
						break;

					++bracketIndex;
				}

				if (bracketIndex >= bracketCount)
				{
					bracketIndex = 0;
					while (bracketIndex < athleteVisual.m_motionPointStartBracket)
					{
						if (InBracketRange(time, bracketIndex))
							break;

						++bracketIndex;
					}
				}

				if (bracketIndex >= 0 && bracketIndex < athleteVisual.MotionPoints.Count - 2)
				{
					if (athleteVisual.SequenceSplineDetails.splineType == SequenceSplineType.Position)
					{
						// Fraction inside the bracket: points at 2.0 and 3.0 with time 2.25 give
						// 0.25.
						position = CalculatePositionBracketPoint(bracketIndex, (time - athleteVisual.MotionPoints[bracketIndex].Time) / (athleteVisual.MotionPoints[bracketIndex + 1].Time - athleteVisual.MotionPoints[bracketIndex].Time));
						athleteVisual.AnimInfoList = athleteVisual.DefaultAnimInfo;
					}
					else if (athleteVisual.SequenceSplineDetails.splineType == SequenceSplineType.Rotation)
						position = CalculateRotationBracketPoint(bracketIndex, (time - athleteVisual.MotionPoints[bracketIndex].Time) / (athleteVisual.MotionPoints[bracketIndex + 1].Time - athleteVisual.MotionPoints[bracketIndex].Time));

					// Cached so that the next update starts its search here.
					athleteVisual.m_motionPointStartBracket = bracketIndex;
				}
				else
				{
					// No bracket holds the time, so the athlete is held at the first point if the
					// time is before it and at the last point otherwise.
					AthleteMotionPoint startPoint = athleteVisual.MotionPoints[0];
					AthleteMotionPoint endPoint = athleteVisual.MotionPoints[athleteVisual.MotionPoints.Count - 1];

					if (athleteVisual.SequenceSplineDetails.splineType == SequenceSplineType.Position)
					{
						float startSpeedMagnitude = startPoint.Speed.Magnitude;
						float endSpeedMagnitude = endPoint.Speed.Magnitude;
						// The blend uses the larger of the two speeds, while the speed is the
						// chosen point's own speed.
						float maxSpeedMagnitude = Math.Max(startSpeedMagnitude, endSpeedMagnitude);

						Vector3 direction;
						float runAnimBlend;
						float runAnimSpeed;

						if (time < startPoint.Time)
						{
							position = startPoint.Position;
							direction = startPoint.Orientation.Forward;
							runAnimBlend = maxSpeedMagnitude;
							runAnimSpeed = startSpeedMagnitude;
						}
						else
						{
							position = endPoint.Position;
							direction = endPoint.Orientation.Forward;
							runAnimBlend = maxSpeedMagnitude;
							runAnimSpeed = endSpeedMagnitude;
						}

						if (athleteVisual.CurrentRole == Role.QDJ)
							ReportVerbose(string.Format("AthleteVisual::Update gametime {0}", Timer.Time));

						// Get Animations based on the class
						BallVisual ballVisual = athleteVisual.Team.BallMaster;
						if (ballVisual != null && athleteVisual != null)
						{
							// Ball classes 1 to 3 restore the default animation list; class 4 and
							// any other value keep the current one.
							int currentBallClass = ballVisual.GetBallAnimClass();

							switch (currentBallClass)
							{
								case 1:
									athleteVisual.AnimInfoList = athleteVisual.DefaultAnimInfo;
									break;

								case 2:
									athleteVisual.AnimInfoList = athleteVisual.DefaultAnimInfo;
									break;

								case 3:
									athleteVisual.AnimInfoList = athleteVisual.DefaultAnimInfo;
									break;

								case 4:
									athleteVisual.AnimInfoList = athleteVisual.AnimInfoList;
									break;

								default:
									break;
							}
						}

						if (athleteVisual.Role == Role.QDJ)
						{
							ReportVerbose(string.Format("AthleteVisual::Update runAnimBlend = ({0}, {1}, {2})", runAnimBlend > 0 ? 0 : -2, maxSpeedMagnitude >= 2 ? 2 : maxSpeedMagnitude, maxSpeedMagnitude >= 4 ? 4 : maxSpeedMagnitude));
							ReportVerbose(string.Format("AthleteVisual::Update runAnimSpeed = ({0}, {1}, {2})", runAnimSpeed > 0 ? 2 : 0, runAnimSpeed >= 3.0f ? 3.5f : runAnimSpeed, runAnimSpeed >= 6.0f ? 6.0f : runAnimSpeed));
						}

						athleteVisual.Animator.SetVariableValue(AnimController.RUN_ANIM_BLEND_INT, maxSpeedMagnitude);
						// Relative run speed is the chosen speed over the larger one. It is 0 when
						// the chosen speed is below 1 or the larger is not positive, which also
						// avoids a division by zero. Speeds of 4 at the start and 6 at the end
						// give 4/6 ≈ 0.67 before the start and 1 after the end.
						athleteVisual.Animator.SetVariableValue(AnimController.RUN_ANIM_SPEED_INT, runAnimSpeed < 1f || maxSpeedMagnitude <= 0f ? 0f : runAnimSpeed / maxSpeedMagnitude);

						// True unless the cinematic is a CinematicPlayer whose sequence forbids
						// locomotion. The look-at flag follows this value, and the look-at
						// override is set either way.
						bool notCinematicMoving = athleteVisual.SequenceSplineDetails.cinematicToAbideBy is not CinematicPlayer cp || cp.Sequence.AllowsLocomotion;
						athleteVisual.Animator.SetVariableValue(AnimController.USE_LOOK_AT_BOOL, notCinematicMoving);
						if (notCinematicMoving)
							athleteVisual.LookedAtAlreadyInAlmostType = LookedAtAlreadyInAlmostType.None;
						athleteVisual.Animator.SetVariableValue(AnimController.LOOK_AT_OVER_RIDE_BOOL, true);

						if (runAnimSpeed < 1)
							direction *= Math.SolveLinearInRange(0, 1, runAnimSpeed, 0, 1);
					}
					else if (athleteVisual.SequenceSplineDetails.splineType == SequenceSplineType.Rotation)
					{
						// For rotation splines, the held point's forward is turned into a signed
						// angle about Up against the athlete's forward and carried in Y.
						if (time < startPoint.Time)
							position = new Vector3(0, athleteVisual.Up.SignedAngle(startPoint.Orientation.Forward, athleteVisual.Forward), 0);
						else
							position = new Vector3(0, athleteVisual.Up.SignedAngle(endPoint.Orientation.Forward, athleteVisual.Forward), 0);
					}
				}

				// The run curve overlay is active only strictly between the curve's start and end
				// times; outside that window the curve is cleared. Inside it, the interval is
				// elapsed time over AnimationTime, clamped, passed through InverseLerp over the
				// curve's start and end times and smoothed, and the curve point at that interval
				// replaces the position.
				if (athleteVisual.CurrentRunCurve != null)
				{
					if (time > athleteVisual.CurrentRunCurve.StartTime && time < athleteVisual.CurrentRunCurve.EndTime)
					{
						Vector3 currentRunCurvePosition;
						float animCurveInterval = (time - athleteVisual.CurrentRunCurve.StartTime) / athleteVisual.CurrentRunCurve.AnimationTime;

						if (athleteVisual.CurrentRunCurveInterval != animCurveInterval)
						{
							athleteVisual.CurrentRunCurveInterval = Ixtarex.Util.Math.Clamp01(animCurveInterval);
							athleteVisual.CurrentRunCurveInterval = Ixtarex.Util.Math.InverseLerp(athleteVisual.CurrentRunCurve.StartTime, athleteVisual.CurrentRunCurve.EndTime, athleteVisual.CurrentRunCurveInterval);
							athleteVisual.CurrentRunCurveInterval = (float)Math.SmoothStep(athleteVisual.CurrentRunCurveInterval);

							currentRunCurvePosition = Vector3.Lerp(athleteVisual.CurrentRunCurve.StartPos, athleteVisual.CurrentRunCurve.EndPos, athleteVisual.CurrentRunCurveInterval);
							Vector3 delta = currentRunCurvePosition - position;
							if (delta != Vector3.Zero)
							{
								// Adding the delta makes the position equal to the curve point.
								position += delta;

								// Force up always to be zero
								position.Y = 0;
							}
						}
					}
					else
						athleteVisual.CurrentRunCurve = null;
				}

				athleteVisual.CurrentPosition = position;
			}
		}

		/// <summary>
		/// Slide into a base. It sets the head angle from the direction between the two stance
		/// centres and, except when leaving home or arriving at first, resets the slide direction.
		/// </summary>
		public class AthleteStateSlidingToBase : AthleteStateRunnerMoving
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
                //Common to play sliding animation we need to play the sliding to head to the plate
                //So at the end of the sliding animation we need to set the FeetDirection to 0.
                Vector3 directionHeadPlate = athleteVisual.RunnerActionPhaseStartPlate.StanceCenterPoint -
                                             athleteVisual.RunnerActionPhaseEndPlate.StanceCenterPoint;
				// quick 2D conversion, 180=0=-180, clockwise [-180,180]
				float angle=(float)System.Math.Atan2(directionHeadPlate.X,directionHeadPlate.Z)*57.2958f;

                // The head angle is written after the runner-moving enter has turned the athlete
                // and triggered the state. A direction of (1, 0, 0) gives atan2 = π/2, written as
                // 90; a direction of (0, 0, -1) gives π, written as 180.
                base.OnEnter(athleteVisual);
				athleteVisual.Animator.SetVariableValue(AnimController.IDLE_HEAD_ANGLE_INT,angle);


				// Slide direction is reset to 0 only when the start plate is not home and the end
				// plate is not first.
				if (athleteVisual.RunnerActionPhaseStartPlate.PlateId != Base.HOME &&
					athleteVisual.RunnerActionPhaseEndPlate.PlateId != Base.FIRST)
					athleteVisual.Animator.SetVariableValue(AnimController.SLIDE_DIRECTION_INT, 0);
			}
		}

		/// <summary>
		/// Out state: switches the animator to the game-over action mode before the state is
		/// triggered, and back to the general mode on exit.
		/// </summary>
		public class AthleteStateAthleteOut : AthleteStateSimpleHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				athleteVisual.Animator.SetVariableValue("ActionMode", AnimatorStrings.GameOverState);
				// A BATP1 athlete still holding the ball has its ball-in-hand flag cleared.
				if (athleteVisual.Role == Role.BATP1 && athleteVisual.HeldBall != null)
                    athleteVisual.Animator.SetVariableValue("BallInHand",0);
                base.OnEnter(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
			}


        [MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				athleteVisual.Animator.SetVariableValue("ActionMode",AnimatorStrings.GeneralState);
				base.OnExit(athleteVisual);
			}
		}

		/// <summary>
		/// Ends into PitchingIdle whatever the constructor was given, and raises the ready-to-pitch
		/// flag once its animation has been triggered.
		/// </summary>
		public class AthleteStatePitchingReadyAndPitch : AthleteStateHandlerBase
		{
			public const string ReadyToPitchVarName = "Local_ReadyToPitch";

			public float m_pitchDelay;

			protected override StateType NextState
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return StateType.PitchingIdle;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				ClientMatchController currentMatchController = athleteVisual.ParentMatchController;
				// 0.2 when either team has base runners, 0.05 otherwise.
				m_pitchDelay = currentMatchController.Team1BaseRunners.Length != 0 || currentMatchController.Team2BaseRunners.Length != 0 ? 0.2f : 0.05f;

				base.OnEnter(athleteVisual);
				Assert(athleteVisual.Animator.SetVariableValue(ReadyToPitchVarName, 1f), "Invalid Variable Set");

				athleteVisual.DrawSkeleton();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
				athleteVisual.DrawSkeleton();
			}
		}

		/// <summary>
		/// Practice swing: starts a bunt, then triggers the SwingingBat animation with its own
		/// finish callback. That callback unsubscribes and then runs the base finish path, so the
		/// state ends when the swing finishes.
		/// </summary>
		public class AthleteStatePracticeSwingingHandler : AthleteStateSimpleHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);

				athleteVisual.StartBunt();
				athleteVisual.Animator.TriggerAnimState(StateType.SwingingBat, OnSwingAnimationFinished, athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void OnSwingAnimationFinished(AthleteVisual athleteVisual)
			{
				athleteVisual.Animator.StopListeningToStateAnimationFinish(StateType.SwingingBat, OnSwingAnimationFinished);
				OnAnimationFinished(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
				athleteVisual.DrawSkeleton();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
			}
		}

		public class AthleteStateReactionHandler : AthleteStateTimelineControllerAnimationHandler
		{
			public const string DEFENDING_TEAM_REACTION = "FielderReactionType";
		}

		/// <summary>
		/// Turns the athlete toward the ball, then lets the timeline base place it. The rotation is
		/// skipped when the animation time equals float.Epsilon.
		/// </summary>
		public class AthleteStateRotatingToFaceBallHandler : AthleteStateTimelineControllerAnimationHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				float ball_t = (float)athleteVisual.CurrentAnimationTime;

				if (ball_t != float.Epsilon)
					this.SetRotationLookAtBallAtTime(athleteVisual, athleteVisual.Team.BallMaster, ball_t);

				base.Update(athleteVisual, dt);
			}
		}

		public class AthleteStateScoredRun : AthleteStateSimpleHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
			}
		}
		/// <summary>
		/// Pushes BaseRunnerIdleState into the animator on enter and restores Ready on exit.
		/// </summary>
		public class AthleteStateRunnerIdleHandler : AthleteStateSimpleHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				Assert(athleteVisual.Animator.SetVariableValue(AnimatorStrings.RunnerIdleState, (int)athleteVisual.BaseRunnerIdleState), "Variable not set");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				Assert(athleteVisual.Animator.SetVariableValue(AnimatorStrings.RunnerIdleState, (int)RunnerIdleState.Ready), "Variable not set");
				base.OnExit(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);
			}
		}

		/// <summary>
		/// Until the pitch is thrown, moves the umpire's gaze between the field, points around it
		/// and a default target, and sets a random left-right look blend every frame.
		/// </summary>
		public class AthleteStateUmpireIdleHandler : AthleteStateHandlerBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);

				// Start fresh if was left dangling somewhere else
				athleteVisual.Animator.SetVariableValue(AnimatorStrings.Default_LerpNode3, 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				// After the pitch nothing here runs, so the last look target and blend stay.
				if (!athleteVisual.m_matchController.HasPitched)
				{
					// The defaults are a maximum look angle of 85, a look timer of 10 and a
					// threshold of 2. On MacOSX the base umpire reads overrides from the HUD,
					// keeping a default when its text does not parse.
					float dynamicDegreesValue = 85;
					float dynamicTimerValue = 10;
					int dynamicPacketsValue = 2;
					if (System.Environment.OSVersion.Platform == PlatformID.MacOSX && athleteVisual.Role == Role.UMPBASE)
					{
						athleteVisual.m_HUD.ValueAdd("LookAtLR", athleteVisual.Animator.GetVariableValue(AnimatorStrings.LookAtLeftRightBlend));

						if (float.TryParse(athleteVisual.m_HUD.ValueGet("LookAtLR"), out float d1))
							dynamicDegreesValue = d1;
						if (int.TryParse(athleteVisual.m_HUD.ValueGet("LookAtTimer"), out int d2))
							dynamicTimerValue = d2;
						if (int.TryParse(athleteVisual.m_HUD.ValueGet("ListenPackets"), out int d3))
							dynamicPacketsValue = d3;
					}

					int chanceToLookAtObject = Random.Range(0, 100);
					// CurrentUmpireLookAt accumulates frame time until it is within one frame of
					// the timer; for example, it stops accumulating at 9.984 with a timer of 10
					// and a 0.016 frame.
					if (athleteVisual.CurrentUmpireLookAt < (dynamicTimerValue - Timer.DeltaTime))
						athleteVisual.CurrentUmpireLookAt += Timer.DeltaTime;
					else
					{
						// Above the threshold, the timer is reset and a target is picked with the
						// same draw. Above 70 looks at the field object. 0 to 24 looks at the
						// field centre with X lowered by a quarter of the field's X scale and Z
						// raised by an eighth of its Z scale. 26 to 50 looks at first base with X
						// lowered by a quarter of that scale, and any other value, including 25,
						// looks at third base shifted the same way.
						if (athleteVisual.CurrentUmpireLookAt > dynamicPacketsValue)
						{
							athleteVisual.CurrentUmpireLookAt = 0;
							GameObject field = athleteVisual.m_matchController.GameWorld.GetGameObjectById(Global.Field);
							if (field == null)
								ReportError($"AthleteStateUmpireIdleHandler Update() field object is null for: {athleteVisual.CurrentRole.ToString()} TargetId.Pitcher");
							else
							{
								if (chanceToLookAtObject > 70)
									athleteVisual.LookAt(field);
								else
								{
									Vector3 random_pos;
									if (chanceToLookAtObject >= 0 && chanceToLookAtObject < 25)
									{
										random_pos = new Vector3(Global.Field.Position.X - (Global.Field.Scale.X * 0.25f), 0, Global.Field.Position.Z + (Global.Field.Scale.Z * 0.125f));
										athleteVisual.LookAt(random_pos);
									}
									else if (chanceToLookAtObject > 25 && chanceToLookAtObject <= 50)
									{
										Vector3 firstBasePosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.FIRST);
										random_pos = new Vector3(firstBasePosition.X - (Global.Field.Scale.X * 0.25f), 0, firstBasePosition.Z);
										athleteVisual.LookAt(random_pos);
									}
									else
									{
										Vector3 thirdBasePosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.THIRD);
										random_pos = new Vector3(thirdBasePosition.X - (Global.Field.Scale.X * 0.25f), 0, thirdBasePosition.Z);
										athleteVisual.LookAt(random_pos);
									}
								}
								athleteVisual.ConstantLookAt = true;
							}

						}
						else
						{
							// At or below the threshold, the timer is reset. If a wandering look
							// is active, the home umpire looks at a point 1.3 above the mound and
							// any other umpire at the current batter object, and the wander ends.
							athleteVisual.CurrentUmpireLookAt = 0;
							if (athleteVisual.ConstantLookAt == true)
							{
								if (athleteVisual.Role == Role.UMPHOM)
								{
									Vector3 pitcherPosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.MOUND);
									pitcherPosition = new Vector3(pitcherPosition.X, 1.3f, pitcherPosition.Z);
									athleteVisual.LookAt(pitcherPosition);
								}
								else
									athleteVisual.LookAt(athleteVisual.m_matchController.GameWorld.GetGameObjectById(((ClientMatchController)athleteVisual.MatchController).CurrentMatchState.CurrentBatter));

								athleteVisual.ConstantLookAt = false;
							}
						}
					}

					// A yaw between 0 and the maximum angle is turned into a blend, which is
					// replaced by 0.54 when the draw exceeded 70.
					float alterLookAtLeftRightAngle = (float)Random.RandomDouble() * dynamicDegreesValue;
					float yBlend = athleteVisual.FindLookAtLeftRightBlendAmoun(alterLookAtLeftRightAngle);
					if (chanceToLookAtObject > 70)
						yBlend = 0.54f;
					athleteVisual.CurrentViewTargetLeftRightBlendAmount = yBlend;
					athleteVisual.TargetViewTargetLeftRightBlendAmount = yBlend;
					athleteVisual.Animator.SetVariableValue(AnimatorStrings.LookAtLeftRightBlend, yBlend);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
			}
		}

		/// <summary>
		/// Sets the animator to PreReady on enter and Ready on exit. The transition fields are
		/// static, so every instance of this class shares them, separately from other handler
		/// classes' statics. Update counts them down only after EnableReadyToIdleTransition.
		/// </summary>
		public class AthleteStateUmpireReadyHandler : AthleteStateHandlerBase
		{
			static bool s_shouldTransitionToIdle = false;
			static float s_timeLeftToTransitionToIdle = 0;
			static float s_transitionToIdleWaitDuration = 0;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void EnableReadyToIdleTransition()
			{
				s_shouldTransitionToIdle = true;
				s_timeLeftToTransitionToIdle = 0;
				s_transitionToIdleWaitDuration = 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				athleteVisual.SetBaseUmpireAnimatorState(UmpireReadyStateType.PreReady);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				if (s_shouldTransitionToIdle == false)
					return;

				// When the countdown reaches the wait duration, both values are redrawn: time left
				// from 0 to 15 and wait from 0.05 to 0.75. After EnableReadyToIdleTransition both
				// are 0, so the first update redraws at once.
				s_timeLeftToTransitionToIdle -= dt;
				if (s_timeLeftToTransitionToIdle <= s_transitionToIdleWaitDuration)
				{
					s_timeLeftToTransitionToIdle = Random.Range(0, 15);
					s_transitionToIdleWaitDuration = Random.Range(0.05f, 0.75f);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
				athleteVisual.SetBaseUmpireAnimatorState(UmpireReadyStateType.Ready);
			}
		}
		/// <summary>
		/// Sets PreReady on enter and Ready on exit. Until EnableReadyToIdleTransition is called,
		/// Update runs the same gaze wandering as the umpire idle handler, using HUD keys ending in
		/// 2 and the UMPHOM role; afterwards it only runs the static countdown.
		/// </summary>
		public class AthleteStateHomeUmpireReadyHandler : AthleteStateHandlerBase
		{
			static bool s_shouldTransitionToIdle = false;
			static float s_timeLeftToTransitionToIdle = 0;
			static float s_transitionToIdleWaitDuration = 0;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void EnableReadyToIdleTransition()
			{
				s_shouldTransitionToIdle = true;
				s_timeLeftToTransitionToIdle = 0;
				s_transitionToIdleWaitDuration = 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				athleteVisual.SetHomeUmpireAnimatorState(UmpireReadyStateType.PreReady);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				if (s_shouldTransitionToIdle == false)
				{
					float dynamicDegreesValue = 85;
					float dynamicTimerValue = 10;
					int dynamicPacketsValue = 2;
					if (System.Environment.OSVersion.Platform == PlatformID.MacOSX && athleteVisual.Role == Role.UMPHOM)
					{
						athleteVisual.m_HUD.ValueAdd("LookAtLR2", athleteVisual.Animator.GetVariableValue(AnimatorStrings.LookAtLeftRightBlend));
						if (float.TryParse(athleteVisual.m_HUD.ValueGet("LookAtLR2"), out float d1))
							dynamicDegreesValue = d1;
						if (int.TryParse(athleteVisual.m_HUD.ValueGet("LookAtTimer2"), out int d2))
							dynamicTimerValue = d2;
						if (int.TryParse(athleteVisual.m_HUD.ValueGet("ListenPackets2"), out int d3))
							dynamicPacketsValue = d3;
					}

					int chanceToLookAtObject = Random.Range(0, 100);
					if (athleteVisual.CurrentUmpireLookAt < (dynamicTimerValue - Timer.DeltaTime))
						athleteVisual.CurrentUmpireLookAt += Timer.DeltaTime;
					else
					{
						if (athleteVisual.CurrentUmpireLookAt > dynamicPacketsValue)
						{
							athleteVisual.CurrentUmpireLookAt = 0;
							GameObject field = athleteVisual.m_matchController.GameWorld.GetGameObjectById(Global.Field);
							if (field == null)
								ReportError($"AthleteStateUmpireIdleHandler Update() field object is null for: {athleteVisual.CurrentRole.ToString()} TargetId.Pitcher");
							else
							{
								if (chanceToLookAtObject > 70)
									athleteVisual.LookAt(field);
								else
								{
									Vector3 random_pos;
									if (chanceToLookAtObject >= 0 && chanceToLookAtObject < 25)
									{
										random_pos = new Vector3(Global.Field.Position.X - (Global.Field.Scale.X * 0.25f), 0, Global.Field.Position.Z + (Global.Field.Scale.Z * 0.125f));
										athleteVisual.LookAt(random_pos);
									}
									else if (chanceToLookAtObject > 25 && chanceToLookAtObject <= 50)
									{
										Vector3 firstBasePosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.FIRST);
										random_pos = new Vector3(firstBasePosition.X - (Global.Field.Scale.X * 0.25f), 0, firstBasePosition.Z);
										athleteVisual.LookAt(random_pos);
									}
									else
									{
										Vector3 thirdBasePosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.THIRD);
										random_pos = new Vector3(thirdBasePosition.X - (Global.Field.Scale.X * 0.25f), 0, thirdBasePosition.Z);
										athleteVisual.LookAt(random_pos);
									}
								}
								athleteVisual.ConstantLookAt = true;
							}

						}
						else
						{
							athleteVisual.CurrentUmpireLookAt = 0;
							if (athleteVisual.ConstantLookAt == true)
							{
								if (athleteVisual.Role == Role.UMPHOM)
								{
									Vector3 pitcherPosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.MOUND);
									pitcherPosition = new Vector3(pitcherPosition.X, 1.3f, pitcherPosition.Z);
									athleteVisual.LookAt(pitcherPosition);
								}
								else
									athleteVisual.LookAt(athleteVisual.m_matchController.GameWorld.GetGameObjectById(((ClientMatchController)athleteVisual.MatchController).CurrentMatchState.CurrentBatter));

								athleteVisual.ConstantLookAt = false;
							}
						}
					}
					float alterLookAtLeftRightAngle = (float)Random.RandomDouble() * dynamicDegreesValue;
					float yBlend = athleteVisual.FindLookAtLeftRightBlendAmoun(alterLookAtLeftRightAngle);
					if (chanceToLookAtObject > 70)
						yBlend = 0.54f;

					athleteVisual.CurrentViewTargetLeftRightBlendAmount = yBlend;
					athleteVisual.TargetViewTargetLeftRightBlendAmount = yBlend;
					athleteVisual.Animator.SetVariableValue(AnimatorStrings.LookAtLeftRightBlend, yBlend);

					return;
				}

				// Same redraw rule as the base umpire ready handler, applied to this class's own
				// statics.
				s_timeLeftToTransitionToIdle -= dt;
				if (s_timeLeftToTransitionToIdle <= s_transitionToIdleWaitDuration)
				{
					s_timeLeftToTransitionToIdle = Random.Range(0, 15);
					s_transitionToIdleWaitDuration = Random.Range(0.05f, 0.75f);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
				athleteVisual.SetHomeUmpireAnimatorState(UmpireReadyStateType.Ready);
			}
		}

		/// <summary>
		/// The same gaze wandering as the umpire idle handler, before the pitch only, with
		/// different thresholds.
		/// </summary>
		public class AthleteStateHomeUmpireIdleHandler : AthleteStateHandlerBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				// Start fresh if was left dangling somewhere else
				athleteVisual.Animator.SetVariableValue(AnimatorStrings.Default_LerpNode3, 0);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				if (!athleteVisual.m_matchController.HasPitched)
				{
					float dynamicDegreesValue = 85;
					float dynamicTimerValue = 10;
					int dynamicPacketsValue = 2;
					if (System.Environment.OSVersion.Platform == PlatformID.MacOSX && athleteVisual.Role == Role.UMPHOM)
					{
						athleteVisual.m_HUD.ValueAdd("LookAtLR2", athleteVisual.Animator.GetVariableValue(AnimatorStrings.LookAtLeftRightBlend));
						if (float.TryParse(athleteVisual.m_HUD.ValueGet("LookAtLR2"), out float d1))
							dynamicDegreesValue = d1;
						if (int.TryParse(athleteVisual.m_HUD.ValueGet("LookAtTimer2"), out int d2))
							dynamicTimerValue = d2;
						if (int.TryParse(athleteVisual.m_HUD.ValueGet("ListenPackets2"), out int d3))
							dynamicPacketsValue = d3;
					}

					int chanceToLookAtObject = Random.Range(0, 100);
					if (athleteVisual.CurrentUmpireLookAt < (dynamicTimerValue - Timer.DeltaTime))
						athleteVisual.CurrentUmpireLookAt += Timer.DeltaTime;
					else
					{
						if (athleteVisual.CurrentUmpireLookAt > dynamicPacketsValue)
						{
							athleteVisual.CurrentUmpireLookAt = 0;
							GameObject field = athleteVisual.m_matchController.GameWorld.GetGameObjectById(Global.Field);
							if (field == null)
								ReportError($"AthleteStateUmpireIdleHandler Update() field object is null for: {athleteVisual.CurrentRole.ToString()} TargetId.Pitcher");
							else
							{
								// Here a draw above 80 looks at the field, 0 to 34 at the shifted
								// field-centre point, and 36 to 65 near first base. The rest,
								// including 35 and 66 to 80, looks near third base, and the 0.54
								// blend below uses the same cut of 80.
								if (chanceToLookAtObject > 80)
									athleteVisual.LookAt(field);
								else
								{
									Vector3 random_pos;
									if (chanceToLookAtObject >= 0 && chanceToLookAtObject < 35)
									{
										random_pos = new Vector3(Global.Field.Position.X - (Global.Field.Scale.X * 0.25f), 0, Global.Field.Position.Z + (Global.Field.Scale.Z * 0.125f));
										athleteVisual.LookAt(random_pos);
									}
									else if (chanceToLookAtObject > 35 && chanceToLookAtObject <= 65)
									{
										Vector3 firstBasePosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.FIRST);
										random_pos = new Vector3(firstBasePosition.X - (Global.Field.Scale.X * 0.25f), 0, firstBasePosition.Z);
										athleteVisual.LookAt(random_pos);
									}
									else
									{
										Vector3 thirdBasePosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.THIRD);
										random_pos = new Vector3(thirdBasePosition.X - (Global.Field.Scale.X * 0.25f), 0, thirdBasePosition.Z);
										athleteVisual.LookAt(random_pos);
									}
								}
								athleteVisual.ConstantLookAt = true;
							}
						}
						else
						{
							athleteVisual.CurrentUmpireLookAt = 0;
							if (athleteVisual.ConstantLookAt == true)
							{
								if (athleteVisual.Role == Role.UMPHOM)
								{
									Vector3 pitcherPosition = ClientEntityVisualManager.GetPlateVisualPosition(Base.MOUND);
									pitcherPosition = new Vector3(pitcherPosition.X, 1.3f, pitcherPosition.Z);
									athleteVisual.LookAt(pitcherPosition);
								}
								else
									athleteVisual.LookAt(athleteVisual.m_matchController.GameWorld.GetGameObjectById(((ClientMatchController)athleteVisual.MatchController).CurrentMatchState.CurrentBatter));

								athleteVisual.ConstantLookAt = false;
							}

						}
					}
					float alterLookAtLeftRightAngle = (float)Random.RandomDouble() * dynamicDegreesValue;
					float yBlend = athleteVisual.FindLookAtLeftRightBlendAmoun(alterLookAtLeftRightAngle);
					if (chanceToLookAtObject > 80)
						yBlend = 0.54f;

					athleteVisual.CurrentViewTargetLeftRightBlendAmount = yBlend;
					athleteVisual.TargetViewTargetLeftRightBlendAmount = yBlend;
					athleteVisual.Animator.SetVariableValue(AnimatorStrings.LookAtLeftRightBlend, yBlend);

					return;
				}

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				base.OnExit(athleteVisual);
			}
		}
		/// <summary>
		/// Every hook is empty and does not call the base, so no animator state is triggered and no
		/// finish callback is registered. Leaving this state depends on another SetVisualState
		/// call.
		/// </summary>
		public class AthleteStateTimelineControlledHandler : AthleteStateHandlerBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
			}
		}

		/// <summary>
		/// Base for states that move the athlete along the motion points. Each update places the
		/// athlete for its current time using m_moveInterpolationType, and helper methods provide
		/// elastic, directional and ball-facing rotation.
		/// </summary>
		public class AthleteStateTimelineControllerAnimationHandler : AthleteStateHandlerBase
		{
			public delegate float AnimDurationCalculator(AthleteVisual athleteVisual);

			public const string ANIM_PROGRESS_PROPERTY = "AnimationProgress";
			public const string MOVING_SPEED_PROPERTY = "MovingSpeed";

			protected AnimDurationCalculator m_animDuration;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				// Reset before the base triggers the state so that the new animation starts from
				// progress 0; Linear is set afterwards.
				athleteVisual.Animator.SetVariableValue(ANIM_PROGRESS_PROPERTY, 0);
				base.OnEnter(athleteVisual);
				m_moveInterpolationType = InterpolationType.Linear;

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				base.Update(athleteVisual, dt);

				double currentTime = athleteVisual.CurrentTime;
				SetPositionAtTime(athleteVisual, (float)currentTime);
			}

			/// <summary>
			/// The segment search takes the first point whose next point's Time is at or after the
			/// given time; if there is none, the defaults stay. The fraction is the elapsed time in
			/// the segment over the length of the ANIMSTATE_MOVING animation, not over the segment:
			/// start 3.0, time 3.5 and length 2.0 give 0.25.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void SetPositionAtTime(AthleteVisual athleteVisual, float time)
			{
				int motionPointCount = athleteVisual.MotionPoints.Count;
				if (motionPointCount < 2)
					return;

				int currentMotionPoint = motionPointCount - 1;
				PlateVisual nextPlate = athleteVisual.PlateAthleteIsStandingOn;
				if (nextPlate == null)
				{
					ReportError(string.Format("{0}.SetPositionAtTime: not plate visual set for next plate!", athleteVisual.Role));
					return;
				}

				Vector3 nextPlatePosition = nextPlate.Position;
				for (int i = 0; i < motionPointCount - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time >= time)
					{
						currentMotionPoint = i;
						nextPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[i + 1].PlateID);
						nextPlatePosition = nextPlate.Position;

						break;
					}
				}

				PlateVisual currentPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[currentMotionPoint].PlateID);
				Vector3 currentPlatePosition = currentPlate.Position;

				// Faces along the segment only when its ends differ, which avoids a look rotation
				// along a zero vector.
				if (currentPlatePosition != nextPlatePosition)
				{
					SetRotationInMotionDirectionAtTime(athleteVisual, athleteVisual.MotionPoints[currentMotionPoint].Time);
				}
				float normalizedTimeInKeyframe = (time - athleteVisual.MotionPoints[currentMotionPoint].Time) / athleteVisual.Animator.GetAnimationLength(AthleteVisual.ANIMSTATE_MOVING);
				// diff points from the next plate back toward the current one; StairStep adds it
				// to the current position.
				Vector3 diff = currentPlatePosition - nextPlatePosition;
				// An active run curve replaces the segment's start position with the curve point
				// at a derived interval, with Y at 0, before interpolating. The curve is cleared
				// once the time leaves its open window.
				if (athleteVisual.CurrentRunCurve != null)
				{
					if (time > athleteVisual.CurrentRunCurve.StartTime && time < athleteVisual.CurrentRunCurve.EndTime)
					{
						float animCurveInterval = (time - athleteVisual.CurrentRunCurve.StartTime) / athleteVisual.CurrentRunCurve.AnimationTime;

						if (athleteVisual.CurrentRunCurveInterval != animCurveInterval)
						{
							athleteVisual.CurrentRunCurveInterval = Ixtarex.Util.Math.Clamp01(animCurveInterval);
							athleteVisual.CurrentRunCurveInterval /= athleteVisual.CurrentRunCurve.AnimationTime;
							athleteVisual.CurrentRunCurveInterval = Ixtarex.Util.Math.InverseLerp(athleteVisual.CurrentRunCurve.StartTime, athleteVisual.CurrentRunCurve.EndTime, athleteVisual.CurrentRunCurveInterval);
							athleteVisual.CurrentRunCurveInterval = (float)Ixtarex.Util.Math.SmoothStep(athleteVisual.CurrentRunCurveInterval);

							Vector3 currentRunCurvePosition = Vector3.Lerp(athleteVisual.CurrentRunCurve.StartPos, athleteVisual.CurrentRunCurve.EndPos, athleteVisual.CurrentRunCurveInterval);
							Vector3 delta = currentRunCurvePosition - currentPlatePosition;
							if (delta != Vector3.Zero)
							{
								currentPlatePosition += delta;
								currentPlatePosition.Y = 0;
								diff = currentPlatePosition - nextPlatePosition;
							}
						}
					}
					else
						athleteVisual.CurrentRunCurve = null;
				}
				switch (m_moveInterpolationType)
				{
					case InterpolationType.Linear:
						athleteVisual.CurrentPosition = Vector3.Lerp(currentPlatePosition, nextPlatePosition, normalizedTimeInKeyframe);
						break;
					case InterpolationType.EaseInOut:
						// EaseInOut expects the fraction in 0..1 and asserts otherwise.
						Assert(normalizedTimeInKeyframe >= 0, "animTimeRatio is negative");
						Assert(normalizedTimeInKeyframe <= 1, "animTimeRatio is higher then 1");

						athleteVisual.CurrentPosition = Vector3.Lerp(currentPlatePosition, nextPlatePosition, (float)Ixtarex.Util.Math.SmoothStep(normalizedTimeInKeyframe));
						break;
					// StairStep rounds the fraction down to tenths, so 0.37 becomes 0.3, and adds
					// diff times that value to CurrentPosition, so the result builds on the
					// position already set.
					case InterpolationType.StairStep:
						const int discritizeSegments = 10;
						double dx = normalizedTimeInKeyframe * discritizeSegments;
						normalizedTimeInKeyframe = ((float)((int)dx)) / discritizeSegments;

						athleteVisual.CurrentPosition += diff * normalizedTimeInKeyframe;
						break;
				}

				athleteVisual.CurrentAnimationTime = time - athleteVisual.m_currentAnimationStartTime;
			}

			/// <summary>
			/// Uses the same segment search and staged speed factors as the runner's placement, and
			/// applies the scaled fraction through Math.Vector3Lerp. A zero or negative segment
			/// length snaps the athlete to the next plate.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void SetElasticPositionAtTime(AthleteVisual athleteVisual, float moveStartTime, float currentTime)
			{
				int motionPointCount = athleteVisual.MotionPoints.Count;
				if (motionPointCount < 2)
					return;

				int currentMotionPoint = motionPointCount - 1;
				PlateVisual nextPlate = athleteVisual.PlateAthleteIsStandingOn;
				if (nextPlate == null)
				{
					ReportError(string.Format("{0}.SetPositionAtTime: not plate visual set for next plate!", athleteVisual.Role));
					return;
				}

				Vector3 nextPlatePosition = nextPlate.Position;
				for (int i = 0; i < motionPointCount - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time >= currentTime)
					{
						currentMotionPoint = i;
						nextPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[i + 1].PlateID);
						nextPlatePosition = nextPlate.Position;

						break;
					}
				}

				PlateVisual currentPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[currentMotionPoint].PlateID);
				Vector3 currentPlatePosition = currentPlate.Position;

				float duration = athleteVisual.MotionPoints[currentMotionPoint + 1].Time - athleteVisual.MotionPoints[currentMotionPoint].Time;
				if (duration <= 0)
					athleteVisual.CurrentPosition = nextPlatePosition;
				else
				{
					float timeDiffRatio = (currentTime - athleteVisual.MotionPoints[currentMotionPoint].Time) / duration;
					float movementRatio = timeDiffRatio - 0.1f;
					float overShootRatio = 1;

					if (movementRatio <= 0.9f && movementRatio > 0.75f)
						overShootRatio = 0.8f;
					else if (movementRatio <= 0.75f && movementRatio > 0.55f)
						overShootRatio = 0.9f;
					else if (movementRatio <= 0.55f && movementRatio > 0.35f)
						overShootRatio = 1.05f;
					else if (movementRatio <= 0.35f && movementRatio > 0.25f)
						overShootRatio = 1.05f;

					if (athleteVisual.CurrentRole == Role.QDJ)
						ReportVerbose(string.Format("AthleteVisual::SetElasticPositionAtTime overShootRatio {0}, gameTime {1}", overShootRatio, Timer.Time));

					if (currentMotionPoint <= motionPointCount - 1)
						timeDiffRatio *= overShootRatio;

					athleteVisual.CurrentPosition = Math.Vector3Lerp(currentPlatePosition, nextPlatePosition, timeDiffRatio);
				}
			}

			/// <summary>
			/// Faces from the segment's start plate to its end plate. When both are at the same
			/// spot, the rotation is left as it was.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetRotationInMotionDirectionAtTime(AthleteVisual athleteVisual, float time)
			{
				int motionPointCount = athleteVisual.MotionPoints.Count;
				if (motionPointCount < 2)
					return;

				int currentMotionPoint = motionPointCount - 1;
				PlateVisual nextPlate = athleteVisual.PlateAthleteIsStandingOn;
				if (nextPlate == null)
				{
					ReportError(string.Format("{0}.SetPositionAtTime: not plate visual set for next plate!", athleteVisual.Role));
					return;
				}

				Vector3 nextPlatePosition = nextPlate.Position;
				for (int i = 0; i < motionPointCount - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time >= time)
					{
						currentMotionPoint = i;
						nextPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[i + 1].PlateID);
						nextPlatePosition = nextPlate.Position;

						break;
					}
				}

				PlateVisual currentPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[currentMotionPoint].PlateID);
				Vector3 currentPlatePosition = currentPlate.Position;

				if (currentPlatePosition != nextPlatePosition)
				{
					Vector3 direction = nextPlatePosition - currentPlatePosition;
					athleteVisual.CurrentRotation = Quaternion.LookRotation(direction);
				}
			}

			/// <summary>
			/// Eases rotation at the start of a long segment. elapsed runs from moveStartTime and
			/// is divided by the segment length; normalizedRotationSpeed is 1 minus the base
			/// forward speed over MaxMoveSpeed times 0.8, so 4 over 8 gives 0.6. More than 12 from
			/// the next plate, fractions 0.01 to 0.4 lerp yaw from 0 by a smooth step of the
			/// fraction times that speed, and 0.45 to 0.999 use a fixed smooth step of the speed.
			/// Anything else faces the target directly.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetElasticRotationInMotionDirectionAtTime(AthleteVisual athleteVisual, float moveStartTime, float currentTime)
			{
				int motionPointCount = athleteVisual.MotionPoints.Count;
				if (motionPointCount < 2)
					return;

				int currentMotionPoint = motionPointCount - 1;
				PlateVisual nextPlate = athleteVisual.PlateAthleteIsStandingOn;
				if (nextPlate == null)
				{
					ReportError(string.Format("{0}.SetPositionAtTime: not plate visual set for next plate!", athleteVisual.Role));
					return;
				}

				Vector3 nextPlatePosition = nextPlate.Position;
				for (int i = 0; i < motionPointCount - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time > currentTime)
					{
						currentMotionPoint = i;
						nextPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[i + 1].PlateID);
						nextPlatePosition = nextPlate.Position;

						break;
					}
				}

				PlateVisual currentPlate = Game.instance.BaseField.GetPlateVisual(athleteVisual.MotionPoints[currentMotionPoint].PlateID);
				Vector3 currentPlatePosition = currentPlate.Position;

				if (currentPlatePosition != nextPlatePosition)
				{
					Vector3 direction = nextPlatePosition - currentPlatePosition;
					direction = direction.GetNormalized();

					float elapsed = currentTime - moveStartTime;
					float duration = athleteVisual.MotionPoints[currentMotionPoint + 1].Time - athleteVisual.MotionPoints[currentMotionPoint].Time;
					float durationRatio = elapsed / duration;
					const float slerpCoverage = 0.8f;
					float normalizedRotationSpeed = Athlete.Base_ForwardSpeed / athleteVisual.MaxMoveSpeed * slerpCoverage;
					normalizedRotationSpeed = 1 - normalizedRotationSpeed;
					if (athleteVisual.CurrentPosition.DistanceFrom(nextPlatePosition) > 12 && (durationRatio >= 0.01f && durationRatio <= 0.4f))
					{
						Quaternion rot = Quaternion.LookRotation(direction);
						float y = Math.Lerp(0, rot.Euler.Y, Ixtarex.Engine.Math.SmoothStep(durationRatio * normalizedRotationSpeed));
						athleteVisual.CurrentRotation = Quaternion.Euler(new Vector3(0, y, 0));
					}
					else if (athleteVisual.CurrentPosition.DistanceFrom(nextPlatePosition) > 12 && (durationRatio >= 0.45f && durationRatio <= 0.999f))
					{
						Quaternion rot = Quaternion.LookRotation(direction);
						float y = Math.Lerp(0, rot.Euler.Y, Ixtarex.Engine.Math.SmoothStep(normalizedRotationSpeed));
						athleteVisual.CurrentRotation = Quaternion.Euler(new Vector3(0, y, 0));
					}
					else
						athleteVisual.CurrentRotation = Quaternion.LookRotation(direction);
				}
			}

			/// <summary>
			/// Turns the athlete toward the ball on the ground plane by slerping from the current
			/// rotation, with the segment fraction as weight; because each call starts from the
			/// current rotation, repeated calls keep closing the gap. A stopped ball, fewer than
			/// two points or a zero-length segment leave the rotation alone.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetRotationLookAtBallAtTime(AthleteVisual athleteVisual, BallVisual ball, float time)
			{
				if (ball.HasStoppedMoving)
					return;

				int motionPointCount = athleteVisual.MotionPoints.Count;
				if (motionPointCount < 2)
					return;

				int currentMotionPoint = motionPointCount - 1;
				for (int i = 0; i < motionPointCount - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time >= time)
					{
						currentMotionPoint = i;
						break;
					}
				}

				float duration = athleteVisual.MotionPoints[currentMotionPoint + 1].Time - athleteVisual.MotionPoints[currentMotionPoint].Time;
				if (duration <= 0)
					return;
				float t = (time - athleteVisual.MotionPoints[currentMotionPoint].Time) / duration;

				Vector3 origin = athleteVisual.CurrentPosition;
				Vector3 ballPos = ball.Position;
				origin.Y = 0;
				ballPos.Y = 0;

				Vector3 direction = ballPos - origin;

				Quaternion targetRot = Quaternion.LookRotation(direction.GetNormalized());
				athleteVisual.CurrentRotation = Quaternion.SlerpUnclamped(athleteVisual.CurrentRotation, targetRot, t);
			}

            /// <summary>
            /// Moves rotation a tenth of the way toward the flat direction from origin to target on
            /// each call; the segment lookup only stops the call on zero-length segments. Ten calls
            /// cover about 65% of the angle, since 1 - 0.9^10 ≈ 0.65.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public void SetRotationIncrementalyAtTime(AthleteVisual athleteVisual, float time, Vector3 origin, Vector3 target)
			{
				int motionPointCount = athleteVisual.MotionPoints.Count;
				if (motionPointCount < 2)
					return;

				int currentMotionPoint = motionPointCount - 1;
				for (int i = 0; i < motionPointCount - 1; ++i)
				{
					if (athleteVisual.MotionPoints[i + 1].Time >= time)
					{
						currentMotionPoint = i;
						break;
					}
				}

				float duration = athleteVisual.MotionPoints[currentMotionPoint + 1].Time - athleteVisual.MotionPoints[currentMotionPoint].Time;
				if (duration <= 0)
					return;

				origin.Y = 0;
				target.Y = 0;
				Vector3 direction = target - origin;

				Quaternion targetRot = Quaternion.LookRotation(direction.GetNormalized());

				athleteVisual.CurrentRotation = Quaternion.SlerpUnclamped(athleteVisual.CurrentRotation, targetRot, 0.1f);
			}
		}

		/// <summary>
		/// Runs a state for a computed duration instead of waiting for the animation to finish. On
		/// the first update after enter, the duration comes from m_durationCalculator. Later
		/// updates advance the timer, end the state once it reaches the duration, and publish
		/// Progress to the animator.
		/// </summary>
		public class AthleteStateTimeScaledAnimationHandler : AthleteStateHandlerBase
		{
			public delegate float AnimDurationCalculator(AthleteVisual athleteVisual);

			public const string ANIM_PROGRESS_PROPERTY = "AnimationProgress";

			protected float m_animationTimer = 0;
			protected float m_animationDuration = 0;
			protected AnimDurationCalculator m_durationCalculator;
			protected bool m_hasPaused;

			public float Progress
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// A zero duration yields 0 instead of dividing by zero.
					if (m_animationDuration == 0)
						return 0;

					return m_animationTimer / m_animationDuration;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				m_moveInterpolationType = InterpolationType.Linear;
				m_hasPaused = false;

				base.OnEnter(athleteVisual);
				athleteVisual.Animator.SetVariableValue(ANIM_PROGRESS_PROPERTY, 0);
				m_animationTimer = 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				// While the windup pause holds, the timer does not advance.
				if (IsPausingWindup)
				{
					m_animationTimer += dt * 0;
				}
				else if (m_hasPaused)
				{
					// Uses Time.DeltaTime, not dt. On the update where the timer reaches the
					// duration, End runs and Progress, by then at least 1, is still written. A 0.8
					// duration at 0.016 per frame ends after about 50 advancing updates.
					m_animationTimer += Time.DeltaTime;
					if (m_animationTimer >= m_animationDuration)
						End(athleteVisual);

					Assert(athleteVisual.Animator.SetVariableValue(ANIM_PROGRESS_PROPERTY, Progress), "Invalid Variable Set");
				}
				else
				{
					// The duration is fixed at this point, so later changes to what the calculator
					// reads do not rescale a state already running.
					m_animationDuration = m_durationCalculator.Invoke(athleteVisual);
					m_animationTimer = 0;

					m_hasPaused = true;
				}
			}
		}

		/// <summary>
		/// Plays a state at a speed from m_animScaleCalculator and restores the animator's previous
		/// speed on exit.
		/// </summary>
		public class AthleteStateRescaledHandler : AthleteStateAfterAnimFinishedHandler
		{
			public delegate float AnimationScaleCalculator(AthleteVisual athleteVisual);

			protected AnimationScaleCalculator m_animScaleCalculator;
			float originalAnimationScale;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				// Stored before the new scale is applied so that OnExit can put it back.
				originalAnimationScale = athleteVisual.Animator.GetAnimationSpeed();
				float scale = m_animScaleCalculator(athleteVisual);
				athleteVisual.Animator.SetAnimationSpeed(scale);
				ReportVerbose($"{nameof(AthleteStateRescaledHandler)} property values:{athleteVisual.LogPropertyValues(new string[] { "GameMode", "Windup", "CatchType", "BallMomentumType", "GroundCatchBallMomentumType", "AthleteActionAnimationSpeed" })}");
				ReportVerbose($"{nameof(AthleteStateRescaledHandler)} adecuate values:{athleteVisual.LogPropertyValues(new string[] { "Default_AnimationLinearBlend", "ChestCatch_CatchDirection", "GroundCatch_CatchDirection" })}");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				athleteVisual.Animator.SetAnimationSpeed(originalAnimationScale);
				base.OnExit(athleteVisual);
			}
		}

		/// <summary>
		/// Steal movement with the same per-point elastic placement as AthleteStateMovingHandler.
		/// </summary>
		public class AthleteStateStealingBase : AthleteStateMovingHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SetAthletePositionAndRotation(AthleteVisual athleteVisual, float dt)
			{
				float currentTime = (float)athleteVisual.CurrentTime;
				if (athleteVisual.MotionPoints.Count > 1)
				{
					for (int i = 0; i < athleteVisual.MotionPoints.Count - 1; i++)
					{
						if (athleteVisual.MotionPoints[i].Time <= currentTime)
						{
							SetElasticRotationInMotionDirectionAtTime(athleteVisual, athleteVisual.MotionPoints[i].Time, currentTime);
							SetElasticPositionAtTime(athleteVisual, athleteVisual.MotionPoints[i].Time, currentTime);
						}
					}
				}
			}
		}

		public class AthleteStateBatterStartMoving : AthleteStateRunnerMoving
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				base.OnEnter(athleteVisual);
				// SlideDirection is reset once the runner-moving setup has run.
				Assert(athleteVisual.Animator.SetVariableValue("SlideDirection", 0), "Invalid Variable");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SetAthletePositionAndRotation(AthleteVisual athleteVisual, float dt)
			{
				base.SetAthletePositionAndRotation(athleteVisual, dt);
			}
		}

		/// <summary>
		/// After a hit, binds two animation events for this state, sets the action mode from how
		/// the pitcher and batter face each other, and turns off the ball's trace and particles.
		/// OnExit unbinds both events.
		/// </summary>
		public class AthleteStatePostHitBattingHandler : AthleteStateTimeScaledAnimationHandler
		{
			protected const string BatterMoveStart = "BatterMoveStart";
			protected const string BatterDropBat = "BatterDropBat";

			protected AnimationControllerComponent.AnimationEventCallback m_onBatterMoveCallback;
			protected AnimationControllerComponent.AnimationEventCallback m_onBatterDropBatCallback;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				athleteVisual.DrawSkeleton();

				base.OnEnter(athleteVisual);

				AnimationControllerComponent.AnimationEventData batterMoveStartEventData;
				batterMoveStartEventData.eventName = BatterMoveStart;
				// This captured local stays 0, so every BatterMoveStart event writes the ball's
				// normalized time to BallDistanceProgress, sets the animation speed to 0 and
				// redraws the skeleton.
				float newAnimationSpeed = 0;
				m_onBatterMoveCallback = delegate (AnimationControllerComponent.AnimationEventData eventData)
				{
					athleteVisual.Animator.SetVariableValue("BallDistanceProgress", athleteVisual.BallVisual.Animator.GetNormalizedTime());
					if (newAnimationSpeed == 0)
					{
						athleteVisual.Animator.SetVariableValue(AnimController.ANIMATION_SPEED_FLOAT, newAnimationSpeed);
						athleteVisual.DrawSkeleton();
					}
				};
				athleteVisual.Animator.BindToAnimationEvent(batterMoveStartEventData, m_onBatterMoveCallback, this);

				AnimationControllerComponent.AnimationEventData batterDropBatEventData;
				batterDropBatEventData.eventName = BatterDropBat;
				// On BatterDropBat, the drop animation is chosen and its timeline state is
				// triggered. When that completes, a non-BATP1 batter gets action mode 2 before the
				// bat is released.
				m_onBatterDropBatCallback = delegate (AnimationControllerComponent.AnimationEventData eventData)
				{
					BatDropAnimatorSelector.AnimationType batDropAnim = BatDropAnimatorSelector.DetermineAnimation(athleteVisual);
					athleteVisual.Animator.TriggerAnimState(batDropAnim.ToActionTimelineState(), delegate (AnimationControllerComponent animController, object userdata)
					{
						if (athleteVisual.Role != Role.BATP1)
						{
							if (athleteVisual.Animator != null)
								athleteVisual.Animator.SetVariableValue(AnimatorStrings.ActionMode, 2);
						}
						athleteVisual.BatterReleaseBat(batDropAnim);
					}, athleteVisual, true);
				};
				athleteVisual.Animator.BindToAnimationEvent(batterDropBatEventData, m_onBatterDropBatCallback, this);

				ClientMatchController matchController = athleteVisual.ParentMatchController;
				// When both a pitcher and a batter are set and the batter is not BATP1, a dot
				// product of their forwards below -0.75 (more than about 138.6 degrees apart) sets
				// action mode 3.
				if (matchController.CurrentMatchState.CurrentPitcher != Team.Base.INVALID && matchController.CurrentMatchState.CurrentBatter != Team.Base.INVALID)
				{
					AthleteVisual pitcher = matchController.GameWorld.GetGameObjectById(matchController.CurrentMatchState.CurrentPitcher).GetComponentOfType<AthleteVisual>();
					AthleteVisual batter = matchController.GameWorld.GetGameObjectById(matchController.CurrentMatchState.CurrentBatter).GetComponentOfType<AthleteVisual>();
					if (batter.CurrentRole != Role.BATP1 && pitcher.Forward.Normalized.Dot(batter.Forward.Normalized) < -0.75)
						athleteVisual.Animator.SetVariableValue(AnimatorStrings.ActionMode, 3);
				}

				ClientMatchController matchController2 = athleteVisual.MatchController as ClientMatchController;
				if (matchController2 != null)
				{
					// The ball is looked up by the current ball id; when it is not found, its
					// trace and particles are left as they are.
					BallVisual ballVisual = ((BallVisual)matchController2.GameWorld.GetGameObjectById(matchController2.CurrentMatchState.CurrentBall));
					if (ballVisual != null)
					{
						ballVisual.EnableBallTrace(false);
						ParticleSystem particleSystem = ballVisual.GetComponentOfType<ParticleSystem>();
						if (particleSystem != null)
							particleSystem.enabled = false;
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				// The stored delegates are the same instances bound in OnEnter, which lets
				// UnbindFromAnimationEvent match them.
				Assert(athleteVisual.Animator.UnbindFromAnimationEvent(m_onBatterMoveCallback), "Unbind Animation Event Failed");
				Assert(athleteVisual.Animator.UnbindFromAnimationEvent(m_onBatterDropBatCallback), "Unbind Animation Event Failed");
				base.OnExit(athleteVisual);
			}
		}

		/// <summary>
		/// Throw: raises the 3D throwing flag before the state starts and sets up the throw origin
		/// and direction afterwards. For lateral throws, each frame moves the athlete between the
		/// left and right throw positions before the timeline base update, which can then place it
		/// from the motion points.
		/// </summary>
		public class AthleteStateThrowingHandler : AthleteStateTimelineControllerAnimationHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{
				athleteVisual.ThrowingState3D = 1f;
				base.OnEnter(athleteVisual);
				athleteVisual.SetUpThrowOriginAndDirection();
				athleteVisual.OnThrowStart();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Update(AthleteVisual athleteVisual, float dt)
			{
				Assert(athleteVisual.DestinationVisual != null, "Throw with no destination!");
				if (athleteVisual.ThrowType == ThrowType.Lateral)
				{
					athleteVisual.CurrentPosition = Ixtarex.Util.Math.Vector3SmoothStep(athleteVisual.LeftThrowPosition(), athleteVisual.RightThrowPosition(), athleteVisual.ThrowLateralMovement);
				}

				base.Update(athleteVisual, dt);
			}
		}

		/// <summary>
		/// Waits for the swing or bunt on the current ball. OnEnter registers both global events on
		/// the game world's first match controller and sets PitchStyle from the last thrown ball
		/// before triggering the animation. Whichever event names the current ball ends the state
		/// and unsubscribes that event, and OnExit removes both listeners.
		/// </summary>
		public abstract class AthleteStateSwingRecieverBase : AthleteStateHandlerBase
		{
			private ClientMatchController clientMatchController;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnEnter(AthleteVisual athleteVisual)
			{

				clientMatchController = (ClientMatchController)athleteVisual.GameWorld.GetGameObjectById(athleteVisual.GameWorld.MatchControllers[0]);
				clientMatchController.RegisterGlobalEvent(GameEvent.BatSwingRecieved, this.OnBatSwingRecieved);
				clientMatchController.RegisterGlobalEvent(GameEvent.BuntStartRecieved, this.OnBuntStartRecieved);
				Assert(athleteVisual.Animator.SetVariableValue("PitchStyle", (int)MatchScoreboard.LatestThrownBall.Type), "Invalid Pitch Style");
				base.OnEnter(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void OnExit(AthleteVisual athleteVisual)
			{
				clientMatchController.UnregisterGlobalEvent(GameEvent.BatSwingRecieved, this.OnBatSwingRecieved);
				clientMatchController.UnregisterGlobalEvent(GameEvent.BuntStartRecieved, this.OnBuntStartRecieved);
				base.OnExit(athleteVisual);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected void OnBatSwingRecieved(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
			{
				if ((args as BaseballEventArgs.BatSwingArgs).BallGameObject == null)
					return;

				// Matching is by the swing controller's BallId. End receives the ball's
				// AthleteWhoHitBat, so the state change is requested on that athlete.
				if (((args as BaseballEventArgs.BatSwingArgs).BallGameObject as BallVisual).SwingController.BallId == clientMatchController.Ball.SwingController.BallId)
				{
					clientMatchController.UnregisterGlobalEvent(GameEvent.BatSwingRecieved, this.OnBatSwingRecieved);
					End(clientMatchController.Ball.AthleteWhoHitBat);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected void OnBuntStartRecieved(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
			{
				if ((args as BaseballEventArgs.BatSwingArgs).BallGameObject == null)
					return;

				// '((args as BaseballEventArgs.BatSwingArgs).BallGameObject as BallVisual).SwingController' can be null
				if (((args as BaseballEventArgs.BatSwingArgs).BallGameObject as BallVisual).SwingController != null && ((args as BaseballEventArgs.BatSwingArgs).BallGameObject as BallVisual).SwingController.BallId == clientMatchController.Ball.SwingController.BallId)
				{
					clientMatchController.UnregisterGlobalEvent(GameEvent.BuntStartRecieved, this.OnBuntStartRecieved);
					End(clientMatchController.Ball.AthleteWhoHitBat);
				}
			}
		}

		#endregion
	}
}
