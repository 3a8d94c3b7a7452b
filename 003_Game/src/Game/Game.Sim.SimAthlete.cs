/*
 * Declares the athlete object of the action simulation, a SimObject subclass carrying its team,
 * card data, configuration, AI agent, stamina, role, runner plates and fielding values. Public
 * methods group into setup (Init, BuildAthlete, ApplyDataState), role and movement (ChangeRole,
 * MoveTo, AddAction), ball handling and batting results, and scoring or outs. Private helpers
 * raise game events locally, remotely or both. Most state is exposed through properties that
 * outside code can read but only this class or its subclasses can assign.
 */
namespace Game
{
	using Ixtarex.Engine;
	using Newtonsoft.Json;
	using System.Runtime.CompilerServices;
	using AiAgent = SoaxAi.Agent;
	using AiTarget = SoaxAi.ActionTarget;

	/// <summary>
	/// Overrides SimObject's Init and Destroy; Init receives the ActionSim and a SharedObjectId.
	/// </summary>
	public class SimAthlete : SimObject
	{
		#region CONSTANT FIELDS

		private const float DEBUG_DRAW_DURATION = -1f;

		#endregion

		#region PRIVATE FIELDS

		/// <summary>
		/// The public properties below are auto-properties with their own storage, so these fields
		/// and the same-typed Team, AthleteConfig, ActionTarget and AiAgent properties hold
		/// separate values: assigning one does not change the other.
		/// </summary>
		private SimTeam m_team;
		private AthleteConfig m_athleteConfig;
		private AiTarget m_actionTarget;
		private AiAgent m_aiAgent;
		private bool m_isReadyToUpdate;
		private bool m_buntPerformed;

		#endregion

		#region PUBLIC PROPERTIES

		/// <summary>
		/// Properties with a protected setter, such as this one, can be assigned only by SimAthlete
		/// and its subclasses. Every accessor and method in the class is marked NoInlining, so the
		/// JIT keeps each one as a real call rather than inlining it.
		/// </summary>
		public SimTeam Team { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public Game.AthleteCardData CardData { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public AthleteConfig AthleteConfig { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public AiTarget ActionTarget { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public GameEventTrigger GameEventTrigger { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		/// <summary>
		/// The property shares its name with the AiAgent alias for SoaxAi.Agent; C# resolves the
		/// name by context, so AiAgent in a type position still means SoaxAi.Agent.
		/// </summary>
		public AiAgent AiAgent { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		/// <summary>
		/// Write-only: it has no getter, so the value cannot be read back through this property.
		/// </summary>
		public bool BattingRoleIsExpired { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		/// <summary>
		/// Getter-only auto-properties, such as this one and most below, can be assigned only in a
		/// constructor or initializer of this class, not by any other member.
		/// </summary>
		public DatabaseComponent DatabaseComponent { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public DB.PitchGroup.ID AssignedPitchGroup { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public Handedness Handedness { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public Handedness OppositeHandedness { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public float ChestCatchHeight { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public float JumpCatchHeight { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Same type that ApplyDataState accepts.
		/// </summary>
		public SimAthleteDataState DataState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public int MaxStamina { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The protected setter means outside code changes stamina only through ConsumeStamina,
		/// SetStamina and RefillStamina. MaxStamina and StaminaPercentage beside it are read-only.
		/// </summary>
		public int Stamina { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public float StaminaPercentage { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public float MoveSpeed { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public float JogSpeed { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimPlate TargetPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimPlate PlateRunnerIsStandingOn { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimPlate RunnersNextPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimPlate RunnersLastPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimAthlete NextRunner { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimAthlete PreviousRunner { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimPlate PlateAtStartOfRound { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimPlate GroundRuleDoubleTargetPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsForcedToRun { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsRunnerRetreating { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsOnField { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsOutfieldRole { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsInfieldRole { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool InUtilityRole { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsHoldingBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsInStartingPosition { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimBall HeldBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsTaggingUp { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool DidTagUp { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsBeingWalked { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public Role CurrentRole { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public ActionClass CurrentActionClass { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public SimObject CurrentTarget { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool HasInFielderRole { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool HasOutFielderRole { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public float FielderReactionTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public DB.FieldingStrategy FieldingStrategy { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public DB.PitchThrowStyle PitcherThrowStyle { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public float BallCatchChancePercentage { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public float ReflexCatchChancePercentage { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		#endregion

		#region PUBLIC METHODS

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimAthlete()
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init(ActionSim sim, SharedObjectId id)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Destroy()
		{ }

		/// <summary>
		/// Takes the team, the athlete's index within it, its config and its card data. These match
		/// the Team, AthleteConfig and CardData properties, which only this class can set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BuildAthlete(SimTeam team, int teamIndex, AthleteConfig athleteConfig, Game.AthleteCardData cardData)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyDataState(SimAthleteDataState dataState)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ArrivedOnPlate(SimPlate plate, float arrivalTime)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RevertRunScored()
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnRunScored(float timeOf)
		{ }

		/// <summary>
		/// Only reason and timeOfOut are required. The responsible athlete and the AI target
		/// default to null, so a caller with no fielder or target can leave them out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AthleteOut(
			OutReason reason,
			float timeOfOut,
			SimAthlete athleteResponsibleForOut = null,
			AiTarget target = null)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeRole(Role newRole)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyAiActionsByCurrentRole()
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RepositionPlayerToStartRolePosition()
		{ }

		/// <summary>
		/// MoveTo and AddAction both take a time, a position and an ActionClass, with an AiTarget
		/// that defaults to null. MoveTo's time is the arrival time, while AddAction's is the time
		/// the action ends. Their parameter orders differ, so check the order when switching a call
		/// between them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MoveTo(float timeOfArival, Vector3 position, ActionClass movementType, AiTarget target = null)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddAction(
			float endTimeOfAction,
			ActionClass newActionType,
			Vector3 position,
			AiTarget newActionTarget = null)
		{ }

		/// <summary>
		/// Getter-only property declared among the methods; like the others, it can only be
		/// assigned at construction.
		/// </summary>
		public bool IsLocalTeam { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConsumeStamina(int stamina)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStamina(int stamina)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefillStamina()
		{ }

		/// <summary>
		/// Overload with the (GameEvent, SharedObjectId, GameEventArgs) shape of a game-event
		/// handler, the same shape as OnNoListenersAttachedToFiredGameEvent. The int overload above
		/// takes the value directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStamina(GameEvent eventType, SharedObjectId sender, GameEventArgs args)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangePlayerIndex(int newIndex)
		{ }

		/// <summary>
		/// Parameter order differs across the ball methods: HoldBall takes the ball before the
		/// time, while CatchBall and FumbleBallCatch take the time first. Both catch and fumble
		/// carry shouldForceOnBase, and CatchBall also flags fly and dive catches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HoldBall(SimBall ball, float timeOfHold, ActionClass holdAction)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CatchBall(float timeOfCatch, SimBall ball, bool isFlyBall, bool isDiveCatch, bool shouldForceOnBase)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FumbleBallCatch(float timeOfFumble, SimBall ball, bool shouldForceOnBase)
		{ }

		/// <summary>
		/// Swing and bunt results arrive as the same BatSwingArgs type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessSwingResult(BaseballEventArgs.BatSwingArgs batSwingArgs)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessBuntResult(BaseballEventArgs.BatSwingArgs batBuntArgs)
		{ }

		/// <summary>
		/// When the caller passes no pitchGuess, it is DB.PitchTypes.FourSeamFastball.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessArtificialHit(
			float swingProgressAtHit,
			float pitchProgressAtHit,
			float swingPower,
			DB.SwingStyles swingStyle,
			SwingResult swingResult,
			DB.PitchTypes pitchGuess = DB.PitchTypes.FourSeamFastball)
		{ }

		/// <summary>
		/// The caller supplies the role the athlete takes once the ball is hit, along with the hit
		/// arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnBallHit(SimBall ball, Role roleAfterHit, BaseballEventArgs.BallHitArgs ballHitArgs)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PickStartingBatterStance()
		{ }

		#endregion

		#region EVENT HANDLERS

		/// <summary>
		/// The enable and disable handlers each receive the AiAgent as an argument rather than
		/// reading a stored one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAiAgentEnabled(AiAgent agent)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAiAgentDisabled(AiAgent agent)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNoListenersAttachedToFiredGameEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{ }

		#endregion

		#region PRIVATE METHODS

		/// <summary>
		/// The event helpers differ by destination and by how the event is named.
		/// TriggerEventLocally and both TriggerEventRemote overloads take a GameEvent value, while
		/// both TriggerEventRemoteAndLocally overloads take the event as a string. The remote and
		/// combined helpers each have one overload taking a time and one taking GameEventArgs, and
		/// the local one's args default to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TriggerEventLocally(GameEvent gameEvent, GameEventArgs args = null)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TriggerEventRemote(GameEvent gameEvent, float timeOfEvent)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TriggerEventRemote(GameEvent gameEvent, GameEventArgs args)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TriggerEventRemoteAndLocally(string gameEvent, GameEventArgs args)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TriggerEventRemoteAndLocally(string gameEvent, float timeOfEvent)
		{ }

		#endregion
	}
}
