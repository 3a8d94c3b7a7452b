/*
 * Runs one bot-controlled Player as a state machine. Each OnUpdate does the following in order: it
 * takes a position snapshot and refreshes the equipment-derived action flags, health and the human
 * player's status. It runs an action planner when the state is NeedsNewState or the planner timer
 * has passed. It runs the chosen state's enter step once and its main step every frame, then
 * advances a jet boots cycle and the stopwatch-driven timers. States steer through
 * SetControllableDesiredCoords, either directly or by walking nav-mesh waypoints from GetPath via
 * FollowPath, toward targets found by spatial queries. ConfigureBot must run after OnCreate and
 * before the first OnUpdate, because it loads behaviour data and creates the stopwatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using static UserInterface.AudioTypes;
using Game;
using Ixtarex.Engine;
using DBGame;
using Ixtarex.Recast;
using Ixtarex.Aspects;
using TORBELIX.sim.Interactables;
using Game.Components.Sim;

namespace TORBELIX.sim
{
	/// <summary>
	/// Every piece of decision state lives in instance fields, so each bot plans, times and paths
	/// on its own; only the scene components and the human player are shared with other bots.
	/// </summary>
	public sealed class BotPlayerController : Component
	{
        /// <summary>
        /// The behaviour in effect. ConfigureBot sets it to the beginner or normal entry, and
        /// ActionPlanner dispatches on it. UpdateCommonStateData replaces player-killer types with
        /// Behaviour_YOLO once the human player is missing or dead.
        /// </summary>
        public AIBehaviours botBehaviourType;
        /// <summary>
        /// Both variants are kept so SetToNormalBehaviourType and SetToBeginnerBehaviourType can
        /// switch between them without being given the types again.
        /// </summary>
        public AIBehaviours botBehaviourTypeBeginner;
        public AIBehaviours botBehaviourTypeNormal;
        /// <summary>
        /// Current nav path, null when there is none. Index 0 is the snapped start point, and
        /// following begins at index 1. IsHeadingTowardMovementMethodTrigger reads it.
        /// </summary>
        public List<Vector3> pathWaypoints = null;
        /// <summary>
        /// Box that random ground and air targets are clamped into. SetupMapBounds copies the lobby
        /// or level bounds here, and lobby wandering centres on it.
        /// </summary>
        public AxisBox3 MapMaxRange;
        /// <summary>
        /// Text form of botBehaviourType, refreshed on every ConfigureBot call.
        /// </summary>
        public string botBehaviourTypeString;

        DBGame.Database gameDb;
        LevelConfig levelBotConfig;
        /// <summary>
        /// Tuning record for botBehaviourType. Nearly every threshold, bias and timer period reads
        /// from it, so ConfigureBot has to load it before OnUpdate runs.
        /// </summary>
        AIBehaviour behaviourData;

        float costWeight_InHazardArea = 50f;
        float costWeight_Distance = 10f;

        /// <summary>
        /// Selects lobby mode. In the lobby, OnUpdate skips the stuck check, the common state
        /// refresh and the jet boots cycle, and the planner used is the lobby one.
        /// </summary>
        bool isInLobby = false;
        /// <summary>
        /// Latched true in UpdateCommonStateData once the weapon pickup delay timer first passes.
        /// Nothing here clears it, so the CanPickupWeapon action stays available from then on.
        /// </summary>
        bool weaponPickupDelayExpired = false;
        /// <summary>
        /// Cleared by ResetInitialActionPlannerState. While it is false, the next OnUpdate assigns
        /// the opening state.
        /// </summary>
        bool firstStateSet = false;

        LevelConfigComponent levelDataConfig;
        Player player;
        GameplaySessionComponent gameplay;
        SpatialPartitionBaseComponent spatialStructure;
        HazardAreaComponent hazardArea;
        ICollisionHandler collisionProvider;
        NavQueryComponent navQueryComp;
        NavMeshComponent navMeshComp;
        BotManagerComponent botManager;
        /// <summary>
        /// Refreshed from the movement state machine at the top of each OnUpdate. Every distance
        /// check in one frame uses this single snapshot.
        /// </summary>
        Vector3 botWorldPosition;

        /// <summary>
        /// The four target slots are independent. Pickups and chests go in Target_Interacting, the
        /// opponent to shoot in Target_Enemy, whoever to walk toward in Target_Following, and orbs
        /// in Target_Orb. ResetAllTargets clears all four.
        /// </summary>
        InteractableVolume Target_Interacting = null;
        Player Target_Enemy = null;
        ITarget Target_Following = null;
        Orb Target_Orb = null;

        #region Constants

        /// <summary>
        /// Search extents handed to SnapToNavMesh: 5 units in X and Z but 100 in Y. A probe far
        /// above or below the mesh can still snap, while sideways drift stays small.
        /// </summary>
        Vector3 maxSnapDist = new Vector3(5.0f, 100.0f, 5.0f);
        /// <summary>
        /// Passed with the min height below as the ground search range when each path waypoint is
        /// re-grounded in GetPath.
        /// </summary>
        int groundCheckMaxHeight = 100;
        int groundCheckMinHeight = -100;
        /// <summary>
        /// Added to Y before each nav-mesh snap or ground test, which lifts the probe one unit
        /// above the given point.
        /// </summary>
        float collisionRaycastModifierY = 1.0f;
        /// <summary>
        /// Arrival tolerance sent with every desired-coordinate command from
        /// SetPlayerDesiredLocation.
        /// </summary>
        float pathMinAcceptableDist = 0.5f;
        /// <summary>
        /// Squared teleport reach. A value of 81 allows a destination at most 9 units away.
        /// </summary>
        float MaxDistCanTeleportSqr = 81.0f;
        /// <summary>
        /// Lower bound of the random per-axis offset in GetRandomGroundPositionWithinMapBounds. At
        /// 0 the offset can span the whole box width.
        /// </summary>
        float minAxisDistanceForRandomPointSelection = 0.0f;

        #endregion

        // Pathfinding and Movement
        bool havePathToFollow = false;
        /// <summary>
        /// Waypoint currently being walked to. InitFoundPath sets it to 1, GetPathPoint advances
        /// it, and AtEndOfPath treats reaching Count as finished.
        /// </summary>
        int currentPathIndex = 0;
        /// <summary>
        /// False until FollowPath has issued its first waypoint command for the current path.
        /// </summary>
        bool currentPathFirstPointSet = false;
        /// <summary>
        /// Height over ground from the last UpdateCommonStateData, or -1 when no ground was found.
        /// The value -1 still passes the jet boots height limit.
        /// </summary>
        float heightAboveGround = -1f;
        /// <summary>
        /// GetRandomWanderPathLobby compares this with GetRemainingSpawnSeconds to switch from
        /// whole-map wandering to staying near the map centre.
        /// </summary>
        int startToMoveOntoMapTime = 20; // 20 seconds before round start
        /// <summary>
        /// The random position loops run i from 0 through this value inclusive, so a value of 3
        /// gives four attempts.
        /// </summary>
        int groundTestIterationCount = 3;   // Tries before quiting random ground position test

        // State
        bool stateChangeEnterRequired = false;
        /// <summary>
        /// Cleared when JetBootsToLandingSpot is entered. It is set once a ground point is found;
        /// after that the state only waits for arrival.
        /// </summary>
        bool haveJetBootsLandingSpot = false;
        /// <summary>
        /// Ground point the landing state steers to; it is only meaningful while
        /// haveJetBootsLandingSpot is true.
        /// </summary>
        Vector3 jetBootsTargetLandingPos = new Vector3(0.0f, 0.0f, 0.0f);

        #region JetBoots related set up

		float jetBootsMaxHeightAboveGround = 7.5f;   // Should be less than OR equal to max ascent height allowed on ability (arbitrary for general flight rule)
        float jetBootsLandingSearchRadius = 10.0f;   // Scanning radius for finding a random landing spot for the bot when the jetboots expire
        /// <summary>
        /// A squared value of 0.25 means within 0.5 units, measured on X and Z only.
        /// </summary>
        float jetBootsLandPosAcceptanceDistSqr = 0.25f;  // The bot has to be within this distance towards the jet boots land position before it stays still

        #endregion

        /// <summary>
        /// Backing field written only through the CurrentState setter. OnUpdate replaces this
        /// initial value on its first run.
        /// </summary>
        BotState currentState = BotState.WeaponPickupWait;
        /// <summary>
        /// Phase of the jet boots cycle advanced by UpdateJetBootsState. Attacking reads it to
        /// choose between air and ground repositioning and to decide whether to land before
        /// replanning.
        /// </summary>
        JetBootState JetBoots { get; set; }

        float fleeDistance = 40.0f; // Distance away from the target that the Bot should jet boot towards when fleeing
        float fleeRadius = 5.0f;    // Max random distance away from flee location bot should try to go

        #region Stuck Bot Resolution
        /// <summary>
        /// Stuck threshold. The movement box's Extent must reach squared length 1 within one stuck
        /// period, or the bot counts as stuck.
        /// </summary>
        float botStuckBoundsSize = 1.0f;
        #endregion

        /// <summary>
        /// Refreshed each map frame. GetRandomAttackTargetArea and the planner's hazard logic read
        /// it instead of querying the hazard again.
        /// </summary>
        bool botInHazardArea = false;
        /// <summary>
        /// Health divided by max health. ActionPlanner_HardRules compares it with the shield and
        /// flee thresholds.
        /// </summary>
        float botHealthNormalised;
        /// <summary>
        /// True when the equipped weapon's detail ID equals the behaviour's preferred weapon. While
        /// it is true, Try_GetToWeapon does nothing.
        /// </summary>
        bool botHasPreferredWeapon = false;
        /// <summary>
        /// Set each map frame by UpdateHumanPlayerStatus. A cloaked human is never a valid target.
        /// </summary>
        bool humanPlayerIsCloaked = false;
        /// <summary>
        /// Box covering every position seen since the last stuck check. UpdateBotMovementBounds
        /// grows it and ResetBotBounds collapses it to a point.
        /// </summary>
        AxisBox3 botMovementBounds;
        /// <summary>
        /// Looked up once and then kept. While no real player is found it stays null and the lookup
        /// repeats every frame.
        /// </summary>
        Player humanPlayer;

        #region Actions
        /// <summary>
        /// One flag per ActionType, rebuilt each map frame by UpdateCommonStateData and read
        /// through canAction. In the lobby that rebuild never runs, so every flag keeps its default
        /// value of false.
        /// </summary>
        struct ActionData
        {
            public bool actionAvailable;
        }
        /// <summary>
        /// Values double as indices into actions, so they must stay contiguous from zero; the array
        /// length follows the member count automatically.
        /// </summary>
        public enum ActionType
        {
            CanPickupWeapon = 0,
            CanUseWeapon,
            CanUseJetBoots,
            CanUseShield,
            CanUseStealth,
            CanUseTeleporter,
            CanUseConsumable
        }
        ActionData[] actions = new ActionData[Enum.GetValues(typeof(ActionType)).Length];
        #endregion

        #region State_Overrides
        /// <summary>
        /// Values index stateOverrides and select the handlers in ProcessState_Enter and
        /// ProcessState_Main. A new member needs a case in each switch and rows in
        /// SetupStateInteruptionAllowedData; otherwise its flags default to false and it has no
        /// handlers.
        /// </summary>
        public enum BotState
        {
            /// <summary>
            /// Transient state. OnUpdate runs the planner straight away whenever this is the state,
            /// without waiting for the planner timer.
            /// </summary>
            NeedsNewState = 0,
            WeaponPickupWait,
            Wandering,
            Attacking,
            MoveToWeapon,
            MoveToChest,
            MoveToOrb,
            MoveToEquipment,
            MoveToConsumable,
            FollowingTarget,
            Interacting,
            JetBootTowardHazardCentre,
            JetBootsToLandingSpot,
            Flee,
            LobbyWandering,
            LobbyStandIdle,
            /// <summary>
            /// While Dead, OnUpdate returns right after reading the position, so nothing else runs
            /// until an event handler assigns another state.
            /// </summary>
            Dead
        }

        /// <summary>
        /// Ready moves to Flying on the next update. Flying is the window in which thrusts may
        /// fire, and Cooldown waits out its timer before going back to Ready.
        /// </summary>
        public enum JetBootState
        {
            Ready = 0,
            Flying,
            Cooldown
        }

        /// <summary>
        /// Per-state capability row, filled once in SetupStateInteruptionAllowedData and read
        /// through the lookup helpers near the end of the class.
        /// </summary>
        struct StateOverrides
        {
            // Is the State available to be changed by any of the ActionPlanners at any point. Should be reserved for imper
            public bool actionPlannerCanInterruptState; 
            // When NOT flying, reaching a boot jump off state will start the cool down. This identifies states that should be exempt from the cool down
            public bool canOverrideJetBootCooldown;
            // Can the state use Jet boots during use
            public bool stateCanUseJetBoots;
            // Can the state call the DoPathFinding() function
            public bool canUsePathfinding;
        }
        StateOverrides[] stateOverrides = new StateOverrides[Enum.GetValues(typeof(BotState)).Length];
        #endregion

        #region Timers

        /// <summary>
        /// Guards ResetAllTimers so that only the first InitialiseTimers call zeroes the elapsed
        /// times. Later ConfigureBot calls change periods but keep the running times.
        /// </summary>
        bool firstTimeInitialised = false;
        /// <summary>
        /// time accumulates seconds since the last reset. A timer counts as passed once time
        /// reaches period and stays passed until something resets it.
        /// </summary>
        struct TimerData
        {
            public float time;
            public float period;
        }
        // Periods determined by intelligence and behaviour type
        TimerData[] botTimers = new TimerData[Enum.GetValues(typeof(TimerType)).Length];
        
        /// <summary>
        /// Wrap margin for UpdateTimers. Once time exceeds period plus 10000 seconds, that sum is
        /// subtracted.
        /// </summary>
        float timerMaxPeriod = 10000.0f;
        /// <summary>
        /// Created and started by the first InitialiseTimers call. UpdateTimers dereferences it
        /// every frame, so OnUpdate depends on ConfigureBot having run.
        /// </summary>
        Stopwatch stopwatch;
        /// <summary>
        /// Stopwatch reading at the last UpdateTimers call; each frame's delta is measured against
        /// it.
        /// </summary>
        long oldElapsedTimeMilliseconds;

        float timerPeriod_ActionPlannerEvaluate = 0.5f; // time in seconds before trying to update the bot again. Decrease this number for more reactive bots
        float timerPeriod_AttackPositionEvaluate = 4.0f; // time in seconds how often the bot should move while attacking
        /// <summary>
        /// Minimum gap between jet boots thrusts. Unlike most periods, it gets no per-bot jitter.
        /// </summary>
        float timerPeriod_JetBootsThrustEvaluate = 1.25f;
        /// <summary>
        /// Base of the wander timer. InitialiseTimers adds the behaviour's m_wanderRevaluateTime
        /// and the per-bot random offset.
        /// </summary>
        float timerPeriod_WanderEvaluate = 0.0f;
        /// <summary>
        /// Base of the stuck-check period; half of the intelligence term is added in
        /// InitialiseTimers.
        /// </summary>
        float timerPeriod_StuckEvaluate = 5.0f;
        /// <summary>
        /// Fixed time the bot flies toward the hazard centre before it starts looking for a landing
        /// spot.
        /// </summary>
        float timerPeriod_JetBootsTowardCentreEvaluate = 1.5f;
        /// <summary>
        /// Base flee time; the full intelligence term is added, then the bot switches to landing.
        /// </summary>
        float timerPeriod_FleeEvaluate = 4.0f;

        /// <summary>
        /// These bases are 0 because InitialiseTimers takes the real lengths from behaviour data
        /// and then adds jitter.
        /// </summary>
        float timerPeriod_JetBootsFlightTimeEvaluate = 0.0f;   // Items that also requrie behaviour / actions
        float timerPeriod_JetBootsCooldownEvaluate = 0.0f;
        float timerPeriod_SecondaryFireCooldownEvaluate = 0.0f;
        float timerPeriod_TeleporterCooldownEvaluate = 0.0f;
        float timerPeriod_LobbyStandIdleEvaluate = 1.0f;
        float timerPeriod_WeaponPickupDelayEvaluate = 1.0f;

        /// <summary>
        /// Seeded from the clock's tick count at construction. It drives random behaviour choice,
        /// timer jitter and every random target point.
        /// </summary>
        FastRandom rng = new FastRandom((int)DateTime.Now.Ticks);

        /// <summary>
        /// Each value indexes botTimers, so the order here fixes the array slots.
        /// </summary>
        enum TimerType
        {
            ActionPlannerEvaluate = 0,
            AttackPositionEvaluate,
            JetBootsThrustEvaluate,
            JetBootsFlightTimeEvaluate,
            JetBootsCooldownEvaluate,
            WanderEvaluate,
            StuckEvaluate,
            JetBootsTowardCentreEvaluate,
            FleeEvaluate,
            SecondaryFireCooldownEvaluate,
            TeleporterCooldownEvaluate,
            LobbyStandIdleEvaluate,
            WeaponPickupDelayEvaluate
        }
        #endregion

        #region Public Function Calls - External 
        // To be called by the level sim on a new round having started
        public void ResetInitialActionPlannerState()
        {
            // The next OnUpdate assigns the opening state again: LobbyWandering in the lobby,
            // WeaponPickupWait on a map.
            firstStateSet = false;
        }

        // To be called if the bot is to start playing in a map and the sim should take control over the actions and behaviours
        public void SetupMapBounds(bool usingLobby)
        {
            // If no LevelConfigComponent exists, MapMaxRange keeps its previous value even though
            // the lobby flag changes.
            isInLobby = usingLobby;
            levelDataConfig = World.GetGlobalComponent<LevelConfigComponent>();
            if (levelDataConfig != null)
            {
                if (usingLobby)
                    MapMaxRange = levelDataConfig.LobbyMapBounds;
                else
                    MapMaxRange = levelDataConfig.LevelMapBounds;

            }
        }

        public void ConfigureBot_Random()
        {
            // Draws an index below the member count and casts it, which only lands on a member
            // when AIBehaviours values run from zero without gaps. The same type is used for both
            // the normal and beginner slots.
            int size = Enum.GetValues(typeof(AIBehaviours)).Length;
            AIBehaviours randomBehavioursType;
            randomBehavioursType = (AIBehaviours)rng.Next(0, size);
            ConfigureBot(randomBehavioursType, randomBehavioursType, isInLobby);
        }

        /// <summary>
        /// Needs gameDb from OnCreate. Loads the behaviour record for the chosen type, rebuilds
        /// timer periods from it and reloads map bounds for the stored isInLobby flag. It may run
        /// again at any time, as the beginner/normal switches and the YOLO fallback do.
        /// </summary>
        public void ConfigureBot(AIBehaviours behaviorTypeNormal, AIBehaviours behaviorTypeBeginner, bool usingLobby = false, bool setAsBeginner = false)
        {
            botBehaviourTypeBeginner = behaviorTypeBeginner;
            botBehaviourTypeNormal = behaviorTypeNormal;
            if (setAsBeginner)
                botBehaviourType = behaviorTypeBeginner;
            else
                botBehaviourType = behaviorTypeNormal;
            AIBehaviour.ID id;
            // Find writes the database ID for the behaviour enum; Get then loads the record that
            // every later threshold reads.
            gameDb.Find(botBehaviourType, out id);
            behaviourData = gameDb.Get(id);
            botBehaviourTypeString = botBehaviourType.ToString();
            // Must come after behaviourData is loaded, because the timer periods are built from
            // it.
            InitialiseTimers();
            SetupMapBounds(isInLobby);
        }

        public void SetToNormalBehaviourType()
        {
            // Keeps both stored types and only changes which one is active.
            ConfigureBot(botBehaviourTypeNormal, botBehaviourTypeBeginner, isInLobby, false);
        }

        public void SetToBeginnerBehaviourType()
        {
            ConfigureBot(botBehaviourTypeNormal, botBehaviourTypeBeginner, isInLobby, true);
        }

        #endregion

		#region ActionPlanners

        /// <summary>
        /// Lobby bots use only the lobby planner, which assigns nothing. On a map, PlayerKiller and
        /// Scavenger have their own priority orders, and every other behaviour type uses
        /// ActionPlanner_Normal.
        /// </summary>
        void ActionPlanner()
		{
            if (isInLobby)
            {
                ActionPlanner_Lobby();
            }
            else
            {
                switch (botBehaviourType)
                {
					case AIBehaviours.Behaviour_PlayerKiller:
                        ActionPlanner_PlayerKiller();
                        break;
					case AIBehaviours.Behaviour_Scavenger:
						ActionPlanner_Scavenger();
						break;
					default:
						ActionPlanner_Normal();
						break;
				}
			}
		}

        /// <summary>
        /// Returns true when it has chosen a state or when the current state must not be replaced;
        /// either way the caller stops planning. The low-health item step never returns, so the bot
        /// can use an item and still go on to the checks below.
        /// </summary>
        bool ActionPlanner_HardRules()
        {
            // A consumable is used first. The tool ability is only used when the equipped item is
            // the shield.
            if (botHealthNormalised <= behaviourData.m_healthLevelActivateShield)
            {
                if (canAction(ActionType.CanUseConsumable))
                {
                    player.EquipmentComponent.UseConsumableAbility();
                }
                else if (canAction(ActionType.CanUseShield))
                {
                    player.EquipmentComponent.UseToolAbility();
                }
            }
            // Hazard depth and the pickup delay are checked before the interruption rule, so they
            // displace even non-interruptible states such as Flee or Wandering. Assigning
            // JetBootTowardHazardCentre again while already in it does not re-run its enter step.
            if (TooFarIntoHazardArea())
            {
                CurrentState = BotState.JetBootTowardHazardCentre;
                return true;
            }
            // Until the pickup delay ends, every planner pass forces WeaponPickupWait.
            if (!canAction(ActionType.CanPickupWeapon))
            {
                CurrentState = BotState.WeaponPickupWait;
                return true;
            }
            // Wandering, the MoveTo states, Interacting, the jet boot states, Flee and the lobby
            // states stop the planner here until their own main step sets NeedsNewState.
            if (!CanActionPlannerInterrruptState(currentState))
            {
                return true;
            }

			if (canAction(ActionType.CanUseWeapon))
			{
				// Fleeing needs a weapon and an enemy. For example, with a trigger of 0.3, an
				// armed bot at 25% health with a Target_Enemy flees.
				if (Target_Enemy != null && botHealthNormalised < behaviourData.m_fleeOnHealthRatioTrigger)
				{
					CurrentState = BotState.Flee;
					return true;
				}
			}

            return false;
        }

		void ActionPlanner_Lobby()
		{
		}

        /// <summary>
        /// Priority order: hard rules, combat, weapon, chest, equipment, consumable, then
        /// wandering. Each Try_ method returns true only after assigning a state.
        /// </summary>
        void ActionPlanner_Normal()
        {
            if(ActionPlanner_HardRules())
            {
                return;
            }

            if (Try_Combat())
            {
                return;
            }

            if (Try_GetToWeapon())
            {
                return;
            }

            if (Try_GetToChest())
            {
                return;
            }

            if (Try_GetToEquipment())
            {
                return;
            }

			if (Try_GetToConsumable())
			{
				return;
			}

            // The planner cannot interrupt Wandering, so this fallback lasts until the wander
            // timer passes or the bot reaches its point.
            CurrentState = BotState.Wandering;

        }

        /// <summary>
        /// Scavengers put pickups ahead of combat and never look for chests.
        /// </summary>
        void ActionPlanner_Scavenger()
        {
            if(ActionPlanner_HardRules())
            {
                return;
            }

            if (Try_GetToWeapon())
            {
                return;
            }

            if (Try_GetToEquipment())
            {
                return;
            }

            if (Try_GetToConsumable())
            {
                return;
            }

            if(Try_Combat())
            {
                return;
            }

            CurrentState = BotState.Wandering;
            return;
        }

		/// <summary>
		/// Armed bots are first held within a rubber band around the human player. After that the
		/// priority order is the same as ActionPlanner_Normal.
		/// </summary>
		void ActionPlanner_PlayerKiller()
		{
            if(ActionPlanner_HardRules())
            {
                return;
            }

			// Rubber band boss
			// Distance from bot to player
			float dist_Player_Bot_Sqr = 0.0f;
            // When the human is absent or not a valid target, the distance stays 0, so the rubber
            // band rule below cannot fire.
            if(humanPlayer != null && IsHumanPlayerValidTarget())
            {
                dist_Player_Bot_Sqr = Vector3.DistanceSq(botWorldPosition, humanPlayer.WorldPosition);
            }

			// The band shrinks as m_rubberBandWeight grows, and it is squared to compare with the
			// squared distance. A band of 30 with weight 0.5 gives 15, which is 225 squared; a bot
			// 20 units away (400) goes wandering, and wander points are then chosen around the
			// human.
			float maxBanded_Sqr = levelBotConfig.m_maxBandedDist * (1.0f - behaviourData.m_rubberBandWeight);
			maxBanded_Sqr *= maxBanded_Sqr;

			// Only armed bots are pulled back toward the human; unarmed ones fall through to the
			// pickup searches.
			if (canAction(ActionType.CanUseWeapon))
			{
				// Too far from human player, go towards them
				if (dist_Player_Bot_Sqr > maxBanded_Sqr)
				{
					CurrentState = BotState.Wandering;
                    return;
				}
			}

            if (Try_Combat())
            {
                return;
            }

            if (Try_GetToWeapon())
            {
                return;
            }

            if (Try_GetToChest())
            {
                return;
            }

            if (Try_GetToEquipment())
            {
                return;
            }

            if (Try_GetToConsumable())
            {
                return;
            }

            CurrentState = BotState.Wandering;
        }

        /// <summary>
        /// With a known enemy the bot attacks. Otherwise the choice of target depends on whether
        /// the human is valid, on m_playerHate and on m_botHateBias. Nothing happens without a
        /// weapon.
        /// </summary>
        bool Try_Combat()
        {
            // Combat is Top priority. Check we can shoot
            if (canAction(ActionType.CanUseWeapon))
            {
                if (Target_Enemy == null)
                {
                    // Attempt combat if still low priority but know target!
                    bool validHumanPlayerTarget = IsHumanPlayerValidTarget();

                    // A bot with m_playerHate of 0.5 or more goes straight for a valid human,
                    // setting both the enemy and follow targets.
                    if (behaviourData.m_playerHate >= 0.5f && validHumanPlayerTarget)
                    {
                        Target_Enemy = humanPlayer;
                        Target_Following = humanPlayer;
                        CurrentState = BotState.FollowingTarget;
                        return true;
                    }
                    else if (!validHumanPlayerTarget)
                    {
                        // When the human is not valid, the search covers only other live targets
                        // near the bot.
                        if (Find_PossibleTarget(false))
                        {
                            CurrentState = BotState.FollowingTarget;
                            return true;
                        }
                    }
                    else
                    {
                        // Human valid but hate below 0.5. A bot-hate bias of 0.5 or less searches
                        // with the human included; a higher bias searches without the human and
                        // falls back to the human when nothing else is found.
                        if (behaviourData.m_botHateBias <= 0.5f)
                        {
                            if (Find_PossibleTarget(true))
                            {
                                CurrentState = BotState.FollowingTarget;
                                return true;
                            }
                        }
                        else
                        {
                            if (Find_PossibleTarget(false))
                            {
                                CurrentState = BotState.FollowingTarget;
                                return true;
                            }
                            else
                            {
                                //Am not a player killer, I only want to get friendly targets;
                                if(botBehaviourType == AIBehaviours.Behaviour_YOLO && behaviourData.m_playerHate < 0.5f)
                                {
                                    CurrentState = BotState.Wandering;
                                    return true;
                                }

                                // Go for human player
                                Target_Enemy = humanPlayer;
                                Target_Following = humanPlayer;
                                CurrentState = BotState.FollowingTarget;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // Evaluate_ShouldAttack repeats the weapon check already passed above, so a
                    // known enemy always leads to Attacking.
                    if (Evaluate_ShouldAttack())
                    {
                        CurrentState = BotState.Attacking;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Requires the teleporter to be equipped and its cooldown to have passed. The cooldown
        /// restarts even when the destination is out of reach, so a failed attempt still blocks the
        /// next one for a full period.
        /// </summary>
        bool Try_TeleportToDestination(Vector3 targetDest)
        {
            if (canAction(ActionType.CanUseTeleporter))
            {
                if (TimerPeriodPassed(TimerType.TeleporterCooldownEvaluate))
                {
                    ResetTimer(TimerType.TeleporterCooldownEvaluate);
                    float distFromCurrPos_Sqr = Vector3.DistanceSq(botWorldPosition, targetDest);
                    // Reach example: a destination 8 units away gives 64, which is within 81, so
                    // the bot teleports. At 10 units the value is 100 and the bot walks instead.
                    if (distFromCurrPos_Sqr <= MaxDistCanTeleportSqr)
                    {
                        // Only X and Z of the destination are passed, so its height is not used.
                        player.Teleport(new Vector2(targetDest.X, targetDest.Z), 0.0f);
                        // NeedsNewState makes the planner choose again on the next update, now
                        // from the new position.
                        CurrentState = BotState.NeedsNewState;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Skipped once the preferred weapon is held or while pickups are still delayed. A teleport
        /// is tried before pathfinding; if both fail, it returns false and the planner moves to the
        /// next priority.
        /// </summary>
        bool Try_GetToWeapon()
        {
            // Do not have preferred pick node yet
            if (!botHasPreferredWeapon && canAction(ActionType.CanPickupWeapon))
            {
                // Find weapon and attempt to go towards it
                if (Find_Weapon())
                {
                    if (Try_TeleportToDestination(Target_Interacting.GameObject.WorldPosition))
                    {
                        // Clearing the target after a teleport makes the next planner pass search
                        // afresh.
                        Target_Interacting = null;
                        CurrentState = BotState.NeedsNewState;
                        return true;
                    }

                    if (GetPath(botWorldPosition, Target_Interacting.GameObject.WorldPosition))
                    {
                        CurrentState = BotState.MoveToWeapon;
                        return true;
                    }
                }
            }
            return false;
        }

        bool Try_GetToOrb()
        {
            // Go for orbs
            if (Find_AnyOrb())
            {
                if (Try_TeleportToDestination(Target_Orb.WorldPosition))
                {
                    Target_Orb = null;
                    CurrentState = BotState.NeedsNewState;
                    return true;
                }

                if (GetPath(botWorldPosition, Target_Orb.WorldPosition))
                {
                    CurrentState = BotState.MoveToOrb;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Chests are only sought once the pickup delay has ended, with the same teleport-then-path
        /// order as the weapon search.
        /// </summary>
        bool Try_GetToChest()
        {
            if (!canAction(ActionType.CanPickupWeapon))
                return false;

            // For chest, go for if no weapon and find it
            if (Find_Chest())
            {
                Vector3 interactPos;
                // Find_Chest stores an InteractionZoneComponent, so the bot heads for the zone's
                // IdealStandingSpot converted to world space. Other interactables fall back to
                // their object position.
                InteractionZoneComponent interactionZoneComponent = Target_Interacting as InteractionZoneComponent;
                if (interactionZoneComponent != null)
                   interactPos = Target_Interacting.GameObject.ObjectToWorld(interactionZoneComponent.IdealStandingSpot);
                else
                    interactPos = Target_Interacting.GameObject.WorldPosition;
                if (Try_TeleportToDestination(interactPos))
                {
                    Target_Interacting = null;
                    CurrentState = BotState.NeedsNewState;
                    return true;
                }

                if (GetPath(botWorldPosition, interactPos))
                {
                    CurrentState = BotState.MoveToChest;
                    return true;
                }
            }
            return false;
        }

        bool Try_GetToEquipment()
        {
            // Only bots with no equipment look for more.
            if (!player.EquipmentComponent.HasEquipment)
            {
                // Find equipment and attempt to go towards it
                if (Find_Equipment())
                {
                    if (Try_TeleportToDestination(Target_Interacting.GameObject.WorldPosition))
                    {
                        Target_Interacting = null;
                        CurrentState = BotState.NeedsNewState;
                        return true;
                    }

                    if (GetPath(botWorldPosition, Target_Interacting.GameObject.WorldPosition))
                    {
                        CurrentState = BotState.MoveToEquipment;
                        return true;
                    }
                }
            }
            return false;
        }

		/// <summary>
		/// No held-item check here: a consumable in range is sought whenever the higher priorities
		/// found nothing.
		/// </summary>
		bool Try_GetToConsumable()
		{
			// Find consumable and attempt to go towards it
			if (Find_Consumable())
			{
                if (Try_TeleportToDestination(Target_Interacting.GameObject.WorldPosition))
                {
                    Target_Interacting = null;
                    CurrentState = BotState.NeedsNewState;
                    return true;
                }

				if (GetPath(botWorldPosition, Target_Interacting.GameObject.WorldPosition))
				{
					CurrentState = BotState.MoveToConsumable;
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Returns true exactly when a weapon is held.
        /// </summary>
        bool Evaluate_ShouldAttack()
        {
            if (canAction(ActionType.CanUseWeapon))
            {
                return true;
            }
            return false;
        }

        float GetChoiceCost_Weapon()
        {
            Vector3 playerPos = player.GameObject.WorldPosition;

            float adjustedVisionRange = player.VisionRange * behaviourData.m_visionBias;
            float adjustedVisionRangeSqr = adjustedVisionRange * adjustedVisionRange;

            Func<GearPickupComponent, bool> predicate = x =>
                x.InteractionType == InteractionType.Weapon_Pickup && x.CurrentState == InteractableVolume.State.Idle;

            IEnumerable<GearPickupComponent> foundTargets = spatialStructure.FindWithinCylinder(playerPos, adjustedVisionRange, predicate);

            Func<GearPickupComponent, float> calcWeight = x => 
            {
                float cost_InAHazard;

                if (IsInHazardArea(x.GameObject.WorldPosition))
                {
					// Want to minimise this cost, makes me want safe weapons more
					cost_InAHazard = costWeight_InHazardArea;
                }
                else
                {
                    cost_InAHazard = 0.0f;
                }

                float cost_Distance;

                float distToPlayerSqr = Vector3.DistanceSq(playerPos, x.WorldPosition);
                
                // Want to minimise this cost, makes me want closer weapons more
                float normalisedCost_Distance = distToPlayerSqr / adjustedVisionRangeSqr;
                GameMath.Clamp(normalisedCost_Distance, 0f, 1f);;

                cost_Distance = normalisedCost_Distance * costWeight_Distance;

                float cost_pinkSuit;

                if (canAction(ActionType.CanUseWeapon) == false)
                {
                    cost_pinkSuit = 0.0f;
                }
                else
                {
                    // Want to minimise this cost
                    cost_pinkSuit = 1.0f;
                }

                return (cost_InAHazard + cost_Distance + cost_pinkSuit);
            };

            IEnumerable<GearPickupComponent> OrderedGear = foundTargets.OrderByDescending(x => calcWeight);

            return 2;
        }
		#endregion

        #region Public Interface + Component Overrides

        /// <summary>
        /// The call order within a frame matters: common data before the planner, the planner
        /// before the enter step, and the enter step before the main step in the same frame.
        /// </summary>
        public override void OnUpdate()
        {
            // The opening state is assigned on the first update, and again after
            // ResetInitialActionPlannerState clears the flag.
            if (!firstStateSet)
            {
                firstStateSet = true;
                if (isInLobby)
                {
                    CurrentState = BotState.LobbyWandering;
                }
                else
                {
                    CurrentState = BotState.WeaponPickupWait;
                }
            }

            // Snapshot used by every position check in this frame, including the Dead handling
            // below.
            botWorldPosition = player.m_movementStateMachine.m_stateSharedData.m_currentRelativePosition.GetWorldPosition();
            // Dead returns before UpdateTimers. The stopwatch keeps running, so the first
            // UpdateTimers after leaving Dead adds the whole time spent dead to every timer.
            if (CurrentState == BotState.Dead)
            {
                return;
            }

            if (!isInLobby)
            {
                UpdateStuckState();
            }
            else
            {
                // In the lobby the pickup delay is held at zero every frame, so the delay only
                // starts counting once the bot is on a map.
                ResetTimer(TimerType.WeaponPickupDelayEvaluate);
            }

			// While the player is interacting, the bot makes no decisions, but timers still
			// advance so cooldowns keep running.
			if (player == null || player.IsInteractingServer) 
            {
                UpdateTimers();
                return;
            }
            
			if (!isInLobby)
			{
				// Must come before the planner, because it rebuilds the action flags, health ratio
				// and human player status the planner reads.
				UpdateCommonStateData();
			}
			if (!player.IsAlive)
            {
                CurrentState = BotState.Dead;
            }
            // Action Planner can only be interrupted after OnExit is called in set state code
            else if ((currentState == BotState.NeedsNewState) || (TimerPeriodPassed(TimerType.ActionPlannerEvaluate)))
            {
                // The planner timer is reset only when it has passed, so a planner run forced by
                // NeedsNewState does not delay the next timed run.
                if (TimerPeriodPassed(TimerType.ActionPlannerEvaluate))
                {
                    ResetTimer(TimerType.ActionPlannerEvaluate);
                }

                ActionPlanner();
            }
            
            // Running the enter step after the planner means a state chosen this frame is set up
            // before its first main step in the same frame.
            if (stateChangeEnterRequired)
            {
                ProcessState_Enter();
                stateChangeEnterRequired = false;
            }

            ProcessState_Main();

			if (!isInLobby)
			{
				// Jet boots run after the main step, so they see the state that step may have just
				// changed, for example a switch to landing.
				UpdateJetBootsState();
			}

			// Timers advance last, so every check in this frame sees the time accumulated up to
			// the previous frame.
			UpdateTimers();
        }

        /// <summary>
        /// The fall plane fires this for every player. Only this bot's own player triggers a
        /// replan, and the NeedsNewState enter step drops the current path.
        /// </summary>
        public void OnPlayerDeathOnFall(Player p)
        {
            if (p == player)
            {
                // Bot has been teleported back to spawn (Memory must be blanked. Knows no targets)
                CurrentState = BotState.NeedsNewState;
                
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Wires the bot to its Player and the scene-wide components, loads level tuning and
        /// subscribes to target, interaction, fall and session events.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            // Scene-wide components are taken as the first active instance found; FirstOrDefault
            // yields null when none exists.
            botManager = World.EnumerateActiveComponents<BotManagerComponent>().FirstOrDefault();

            player = GameObject.GetComponent<Player>();

            if (player == null) 
            {
                // Almost every method here dereferences player, so creation stops at this point
                // without one.
                throw new NullReferenceException("Did not find Player component attached to this GameObject!");
            }

            navQueryComp = World.EnumerateActiveComponents<NavQueryComponent>().FirstOrDefault();
            navMeshComp = World.EnumerateActiveComponents<NavMeshComponent>().FirstOrDefault();
            gameDb = this.GetDatabaseGame();
            LevelConfig.ID levelConfigId;
            // Level tuning always comes from the BaseSetting entry, whatever the level.
            gameDb.Find(LevelConfigTypes.BaseSetting, out levelConfigId);
            levelBotConfig = gameDb.Get(levelConfigId);
            player.OnPlayerTargetChanged += OnPlayerTargetChanged;
            player.OnInteracting += OnInteracting;
            // Starts the stuck box at the spawn position, so the first stuck check measures
            // movement from there.
            ResetBotBounds(GameObject.WorldPosition);
            gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
            hazardArea = HazardAreaComponent.GetHazardAreaComponent(World);
            spatialStructure = World.FindSpatialPartitioner();
            collisionProvider = World.GetPhysics();
            
            DeathOnFallPlaneComponent deathOnFallPlane = World.EnumerateActiveComponents<DeathOnFallPlaneComponent>().FirstOrDefault();
            if (deathOnFallPlane != null) 
            {
                deathOnFallPlane.OnPlayerFall += OnPlayerDeathOnFall;
            }

            gameplay.OnSessionStarted += Gameplay_OnSessionStarted;
            // The state capability table must be filled before the first planner pass reads it.
            SetupStateInteruptionAllowedData();

            // Starting in Ready means the first map update opens a flight window.
            JetBoots = JetBootState.Ready;
        }

        /// <summary>
        /// Removes the same handlers OnCreate attached, finding the fall plane again with the same
        /// first-instance lookup.
        /// </summary>
        protected override void OnDestroy() 
        {
            base.OnDestroy();
            if (player != null) 
            {
                player.OnPlayerTargetChanged -= OnPlayerTargetChanged;
                player.OnInteracting -= OnInteracting;
            }

            DeathOnFallPlaneComponent deathOnFallPlane = World.EnumerateActiveComponents<DeathOnFallPlaneComponent>().FirstOrDefault();
            if (deathOnFallPlane != null) 
            {
                deathOnFallPlane.OnPlayerFall -= OnPlayerDeathOnFall;
            }
            if (gameplay != null)
            {
                gameplay.OnSessionStarted -= Gameplay_OnSessionStarted;
            }
        }

        /// <summary>
        /// A new session sends the bot to WeaponPickupWait, whose enter step drops targets and the
        /// path.
        /// </summary>
        void Gameplay_OnSessionStarted()
        {
            CurrentState = BotState.WeaponPickupWait;
        }

        /// <summary>
        /// Any interaction other than None puts the bot in Interacting, which the planner cannot
        /// interrupt and which freezes the stuck timer. None ends it by dropping the path and the
        /// interacting target and forcing a replan.
        /// </summary>
        void OnInteracting(InteractionType interacting)
        {
            if (interacting != InteractionType.None)
            {
                CurrentState = BotState.Interacting;
            }
            else
            {
                ResetPathStatus();
                CurrentState = BotState.NeedsNewState;
                Target_Interacting = null;
            }
        }

        /// <summary>
        /// Follows the Player's own target choice. The combat audio variable goes to 1 when the
        /// local player becomes the enemy and back to 0 when that enemy is replaced. A target that
        /// is not a Player makes Target_Enemy null.
        /// </summary>
        private void OnPlayerTargetChanged(ITarget oldTarget, ITarget newTarget) 
        {

            if (Target_Enemy != null && Target_Enemy.IsLocalPlayer && newTarget != Target_Enemy)
            {
                Target_Enemy.GlobalAudio.SetVariable(States.Combat.ToString(), 0);
            }

            Target_Enemy = newTarget as Player;
            
            if (Target_Enemy != null && Target_Enemy.IsLocalPlayer)
            {
                Target_Enemy.GlobalAudio.SetVariable(States.Combat.ToString(), 1);
            }
                        
            // An armed bot switches to Attacking straight away, outside the planner's interruption
            // rules.
            if (Evaluate_ShouldAttack()) 
            {
                CurrentState = BotState.Attacking;
            }
        }
        #endregion

        #region Helper_Functions

        /// <summary>
        /// Clears every target slot; enter steps call it when the bot's earlier goals no longer
        /// apply.
        /// </summary>
        void ResetAllTargets()
        {
            Target_Interacting = null;
            Target_Enemy = null;
            Target_Following = null;
            Target_Orb = null;
        }

        /// <summary>
        /// The cloak flag is cleared first on each call. It is set only while the human's equipped
        /// item is the stealth cloak and its ability state is Firing.
        /// </summary>
        void UpdateHumanPlayerStatus()
        {
            // Human player will always exist in level
            if (humanPlayer == null)
            {
                humanPlayer = Find_HumanPlayer();
            }

            humanPlayerIsCloaked = false;
            if(humanPlayer != null)
            {
                if(humanPlayer.EquipmentComponent != null)
                {
                    if(humanPlayer.EquipmentComponent.HasEquipment)
                    {
                        Equipment equipmentComponent = humanPlayer.EquipmentComponent.EquippedEquipment;
                        EquipmentItem.ID id = equipmentComponent.ItemID;
                        EquipmentItem equipmentData = gameDb.Get(id);
                        // Items are identified by comparing the item's name with the global item
                        // references.
                        if(equipmentData.m_name == gameDb.m_globalItemReferences.m_stealthCloak)
                        {
                            if(humanPlayer.EquipmentComponent.GetEquipmentAbilityState() == EquipmentComponent.AbilityState.Firing)
                            {
                                humanPlayerIsCloaked = true;
                            }
                            else
                            {
                                humanPlayerIsCloaked = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first Player in the real-players container, so with several real players only
        /// the first is ever considered.
        /// </summary>
        Player Find_HumanPlayer()
        {
            IEnumerable<Player> players = World.GetGlobalComponent<PlayerManagerComponent>().RealPlayersContainer.AllComponents.OfType<Player>();

            return players.FirstOrDefault();
        }

        /// <summary>
        /// Valid means present, alive, not cloaked, outside the hazard and within encounter range.
        /// </summary>
        bool IsHumanPlayerValidTarget()
        {
            // Is human player valid target
            if (humanPlayer == null
                || humanPlayer.IsAlive == false
                || humanPlayerIsCloaked == true)
            {
                return false;
            }

            Vector3 humanPos = humanPlayer.WorldPosition;

            if (IsInHazardArea(humanPos))
            {
                return false;
            }

            Vector3 diff = botWorldPosition - humanPos;
            // The range is VisionRange scaled by m_encounterDistanceBias and compared squared.
            // With vision 20 and bias 0.5 the range is 10, so the human counts only when the
            // squared distance is under 100.
            float diffSquareLength = diff.LengthSq;

            // Human player needs to be in range
            if (diffSquareLength < (player.VisionRange * behaviourData.m_encounterDistanceBias * (player.VisionRange * behaviourData.m_encounterDistanceBias)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores the nearest qualifying weapon pickup outside the hazard in Target_Interacting. An
        /// unarmed bot accepts any idle weapon pickup; an armed one accepts only its preferred
        /// weapon.
        /// </summary>
        bool Find_Weapon()
        {
            Func<GearPickupComponent, bool> predicate = x => 
                {   
                    if (x.InteractionType != InteractionType.Weapon_Pickup || x.CurrentState != InteractableVolume.State.Idle)
                        return false;

                    // When the bot already has a weapon, only its preferred weapon is of interest
                    if (canAction(ActionType.CanUseWeapon))
                    {
                        // A pickup without a weapon ID can never be the preferred weapon, so armed
                        // bots ignore it.
                        if(x.WeaponID != null)
                        {
                            DBGame.Weapon.ID id = (DBGame.Weapon.ID)x.WeaponID;
                            DBGame.Weapon weaponData  = gameDb.Get(id);
                            WeaponDetail.ID weaponDetailData = weaponData.m_weaponDetails;
                            // Matches on the weapon detail ID, the same value
                            // UpdateCommonStateData compares to set botHasPreferredWeapon.
                            bool prefWeapon = weaponDetailData == behaviourData.m_preferredWeapon;
                            return (x.InteractionType == InteractionType.Weapon_Pickup &&
                                    x.CurrentState == InteractableVolume.State.Idle && prefWeapon);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true; 
                    }
                    
                };
                
			// The search radius is VisionRange times m_visionBias around the bot.
			IEnumerable<GearPickupComponent> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
            
            IEnumerable<GearPickupComponent> orderedTargets = foundTargets.OrderBy(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            // The hazard filter is applied after ordering, so the first element is the closest
            // pickup outside the hazard rather than simply the closest pickup.
            IEnumerable<GearPickupComponent> orderedNonHazardTargets = orderedTargets.Where(x => IsInHazardArea(x.GameObject.WorldPosition) == false);

            GearPickupComponent target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Interacting = target;
                return true;
            }
            else
            {
                return false;
            }
        }

        bool Find_Equipment()
        {
            Func<GearPickupComponent, bool> predicate = x => x.InteractionType == InteractionType.Equipment_Pickup && x.CurrentState == InteractableVolume.State.Idle;

			IEnumerable<GearPickupComponent> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
           
			// Higher AiPriority wins first and distance only breaks ties, so a far high-priority
			// item beats a near low-priority one.
			IEnumerable<GearPickupComponent> orderedDistanceTargets = foundTargets.OrderByDescending(x => x.AiPriority).ThenBy(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<GearPickupComponent> orderedNonHazardTargets = orderedDistanceTargets.Where(x => IsInHazardArea(x.GameObject.WorldPosition) == false);

            GearPickupComponent target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Interacting = target;
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Stores the best idle chest zone outside the hazard in Target_Interacting.
        /// </summary>
        bool Find_Chest()
        {
            Func<InteractionZoneComponent, bool> predicate = x =>
            {   
                return x.InteractionType == InteractionType.Chest &&
                    x.Targets.OfType<SimpleChestComponent>().Any() &&
                    x.CurrentState == InteractableVolume.State.Idle;
            };

            IEnumerable<InteractionZoneComponent> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
            
			// Because the predicate requires a SimpleChestComponent, First() here always finds
			// one. Rarer chests come first, then nearer ones.
			IEnumerable<InteractionZoneComponent> orderedDistanceTargets = foundTargets.OrderByDescending(x => x.Targets.OfType<SimpleChestComponent>().First().Rarity).ThenBy(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<InteractionZoneComponent> orderedNonHazardTargets = orderedDistanceTargets.Where(x => IsInHazardArea(x.GameObject.WorldPosition) == false);

            InteractionZoneComponent target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Interacting = target;
                return true;
            }
            else
                return false;
        }

        bool Find_Consumable()
        {
            Func<GearPickupComponent, bool> predicate = x => x.InteractionType == InteractionType.Consumable_Pickup && x.CurrentState == InteractableVolume.State.Idle;

            IEnumerable<GearPickupComponent> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
            
            // Same ranking as equipment: AiPriority first, then distance, with hazard pickups
            // removed afterwards.
            IEnumerable<GearPickupComponent> orderedDistanceTargets = foundTargets.OrderByDescending(x => x.AiPriority).ThenBy(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<GearPickupComponent> orderedNonHazardTargets = orderedDistanceTargets.Where(x => IsInHazardArea(x.GameObject.WorldPosition) == false);

            GearPickupComponent target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Interacting = target;
                return true;
            }
            else
                return false;
        }

        bool Find_AnyOrb()
        {
            Func<Orb, bool> predicate = x => x.Collected == false;

            IEnumerable<Orb> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
            
            IEnumerable<Orb> orderedTargets = foundTargets.OrderByDescending(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<Orb> orderedNonHazardTargets = orderedTargets.Where(x => IsInHazardArea(x.WorldPosition) == false);

            Orb target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Orb = target;
                return true;
            }
            else
                return false;
        }

        bool Find_AgilityOrb()
        {
            Func<Orb, bool> predicate = x => x.DBOrb.m_agilityXP > 0 && x.Collected == false;

            IEnumerable<Orb> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
            
            IEnumerable<Orb> orderedTargets = foundTargets.OrderByDescending(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<Orb> orderedNonHazardTargets = orderedTargets.Where(x => IsInHazardArea(x.WorldPosition) == false);

            Orb target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Orb = target;
                return true;
            }
            else
                return false;
        }

        bool Find_DamageOrb()
        {
            Func<Orb, bool> predicate = x => x.DBOrb.m_damageXP > 0 && x.Collected == false;

            IEnumerable<Orb> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
            
            IEnumerable<Orb> orderedTargets = foundTargets.OrderByDescending(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<Orb> orderedNonHazardTargets = orderedTargets.Where(x => IsInHazardArea(x.WorldPosition) == false);

            Orb target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Orb = target;
                return true;
            }
            else
                return false;
        }

        bool Find_HealthOrb()
        {
            Func<Orb, bool> predicate = x => x.DBOrb.m_healthXP > 0 && x.Collected == false;

            IEnumerable<Orb> foundTargets = spatialStructure.FindWithinCylinder(botWorldPosition, player.VisionRange * behaviourData.m_visionBias, predicate);
            
            IEnumerable<Orb> orderedTargets = foundTargets.OrderByDescending(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<Orb> orderedNonHazardTargets = orderedTargets.Where(x => IsInHazardArea(x.WorldPosition) == false);

            Orb target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Orb = target;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Accepts any live ITarget except this bot's own player, and also excludes the human
        /// unless includeHumanPlayer is set. The nearest match outside the hazard is stored in
        /// Target_Following.
        /// </summary>
        bool Find_PossibleTarget(bool includeHumanPlayer)
        {

            Func<ITarget, bool> predicate = x => 
            {   
                if(includeHumanPlayer)
                {
                    return (x != player && x.IsAlive);
                }
                else
                {
                    return (x != player && x.IsAlive && x != humanPlayer);
                }
            };

            // The search is centred on the GameObject position with the encounter range, while the
            // ordering uses this frame's botWorldPosition snapshot.
            IEnumerable<ITarget> foundTargets = spatialStructure.FindWithinCylinder(GameObject.WorldPosition, player.VisionRange * behaviourData.m_encounterDistanceBias, predicate);
			
            IEnumerable<ITarget> orderedTargets = foundTargets.OrderBy(x => Vector3.DistanceSq(botWorldPosition, x.WorldPosition));

            IEnumerable<ITarget> orderedNonHazardTargets = orderedTargets.Where(x => IsInHazardArea(x.GameObject.WorldPosition) == false);

            ITarget target = orderedNonHazardTargets.FirstOrDefault();

            if (target != null)
            {
                Target_Following = target;
                return true;
            }
            else
                return false;
        }

        // Movement and Pathfinding
        public bool IsHeadingTowardMovementMethodTrigger(Vector3 _movementTriggerPos)
        {
            // Reports whether the waypoint being walked to sits on the given trigger position in
            // XZ. With no path the answer is false; in the lobby any path counts.
            if (pathWaypoints == null)
            {
                return false;
            }
            else if (isInLobby) 
            {
                return true;
            }

            // avoid checking the first waypoint
            if (currentPathIndex >= 1 && currentPathIndex < pathWaypoints.Count)
            {
                // A squared XZ gap under 0.01 means within 0.1 units. Index 0, the start point, is
                // never compared.
                float distToGoal = (pathWaypoints[currentPathIndex].Sizzle.XZ - _movementTriggerPos.Sizzle.XZ).LengthSq;
                if (distToGoal < 0.01f)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Clearing havePathToFollow makes the active state request a fresh path on its next main
        /// step.
        /// </summary>
        void ResetPathStatus()
        {
            currentPathIndex = 0;
            currentPathFirstPointSet = false;
            havePathToFollow = false;
            pathWaypoints = null;
        }

        /// <summary>
        /// Called only after GetPath has filled pathWaypoints; the first command is then sent by
        /// FollowPath.
        /// </summary>
        void InitFoundPath()
        {
            // Set the path to the first real location
            currentPathIndex = 1;
            currentPathFirstPointSet = false;
        }

        /// Sets next path location to navigate to and returns true if has reached destination
        bool FollowPath()
        {
            // Trace with waypoints [start, a, b]. The first call commands a and returns false.
            // Once the player has no movement command, it is placed on a, the index becomes 2 and
            // b is commanded. At b the index becomes 3, which equals Count, so the path is reset
            // and true is returned.
            if (pathWaypoints == null)
            {
                return false;
            }

            // Set the initial path immediately to walk
            if (!currentPathFirstPointSet)
            {
                // The first command goes out straight away, without waiting for the player to go
                // idle.
                currentPathFirstPointSet = true;
                SetPlayerDesiredLocation(pathWaypoints[currentPathIndex]);
                return false;
            }

            Vector3 path;
            bool nextPathPointSet = GetPathPoint(out path);
            if (nextPathPointSet)
            {
                SetPlayerDesiredLocation(path);
            }

            if (AtEndOfPath())
            {
                ResetPathStatus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Advances only when the player reports no movement command, which is taken as reaching
        /// the current waypoint. The player is then set exactly onto that waypoint before the next
        /// one is returned.
        /// </summary>
        bool GetPathPoint(out Vector3 pathPoint)
        {
            if (currentPathIndex >= 1 && currentPathIndex < pathWaypoints.Count)
            {
                if (!player.HasMovementCommand())
                {
                    // Teleport the bot to the nav mesh 
                    player.m_movementStateMachine.SetWorldPosition(pathWaypoints[currentPathIndex]);

                    currentPathIndex++;
                    if (currentPathIndex < pathWaypoints.Count)
                    {
                        pathPoint = pathWaypoints[currentPathIndex];
                        return true;
                    }
                }
            }
            // on the way
            pathPoint = pathWaypoints[pathWaypoints.Count - 1];
            // When no new waypoint is issued, the out value is the last point of the path;
            // FollowPath only uses the value when the result is true.
            return false;
        }

		/// <summary>
		/// The end is reached once the index has moved past the last waypoint.
		/// </summary>
		bool AtEndOfPath()
		{
			if (currentPathIndex >= pathWaypoints.Count)
			{
				return true;
			}
			return false;
		}

        bool GetRandomAirPositionWithinCircle(Vector3 origin, float radius, out Vector3 randPos)
        {
            float angleRadians = rng.NextFloat() * 2f * (float)Math.PI;
            float distance = (float)Math.Max(radius * 0.3f, rng.NextFloat() * (radius * 0.8f));
            float posX = (float)(origin.X + distance * Math.Cos(angleRadians));
            float posZ = (float)(origin.Z + distance * Math.Sin(angleRadians));

            randPos = new Vector3(posX, levelBotConfig.m_jetBootsMaxYCoord, posZ);

            return true;
        }

        bool GetRandomGroundPositionWithinCircle(Vector3 origin, float radius, out Vector3 randPos)
        {
            Vector3 snapPos = new Vector3(0.0f, 0.0f, 0.0f);

            for (int i = 0; i <= groundTestIterationCount; i++)
            {
                float angleRadians = rng.NextFloat() * 2f * (float)Math.PI;
                float distance = (float)Math.Max((rng.NextFloat() * (radius*0.8f)) + (radius*0.3f), rng.NextFloat() * (radius * 0.8f));
                float posX = (float)(origin.X + distance * Math.Cos(angleRadians));
                float posZ = (float)(origin.Z + distance * Math.Sin(angleRadians));

                Vector3 testPos = new Vector3(posX, origin.Y + collisionRaycastModifierY, posZ);
                if (navMeshComp.SnapToNavMesh(testPos, maxSnapDist, out snapPos))
                {
                    randPos = snapPos;
                    return true;
                }
            }

            randPos = new Vector3(0.0f, 0.0f, 0.0f);
            return false;
        }

        /// <summary>
        /// Treats rangeX and rangeZ as the full width of a box centred on origin and shifts the box
        /// to stay inside MapMaxRange. It then tries up to four random points in the box and
        /// returns the first that snaps to the nav mesh. On failure the out value is the zero
        /// vector.
        /// </summary>
        bool GetRandomGroundPositionWithinMapBounds(Vector3 origin, float rangeX, float rangeZ, out Vector3 randPos)
        {
            // The ranges are first capped at the map's Extent on each axis.
            Vector3 MapExtents = MapMaxRange.Extent;
            
            // Make spawn area rerspect  map bounds

            // get bounds
            if(rangeX > MapExtents.X)
            {
                rangeX = MapExtents.X;
            }

            if(rangeZ > MapExtents.Z)
            {
                rangeZ = MapExtents.Z;
            }

            Vector3 snapPos = new Vector3(0.0f, 0.0f, 0.0f);

            // Validate position placed within map bounds
            float perimeterRangeX = rangeX / 2.0f;
            float perimeterRangeZ = rangeZ / 2.0f;
            // origin becomes the box's minimum corner; for example, origin X of 45 with range 20
            // moves to 35.
            origin.X -= perimeterRangeX;
            origin.Z -= perimeterRangeZ;
            // The clamps keep the box inside the map. The max-edge clamps come second, so they win
            // when the box cannot fit. With MaxEdge.X 50 and range 20, a corner of 35 becomes 30,
            // giving X values from 30 to 50.
            if(origin.X < MapMaxRange.MinEdge.X)
            {
                origin.X = MapMaxRange.MinEdge.X;
            }
            if(origin.Z < MapMaxRange.MinEdge.Z)
            {
                origin.Z = MapMaxRange.MinEdge.Z;
            }
            if (origin.X > MapMaxRange.MaxEdge.X - rangeX)
            {
                origin.X = MapMaxRange.MaxEdge.X - rangeX;
            }
            if (origin.Z > MapMaxRange.MaxEdge.Z - rangeZ)
            {
                origin.Z = MapMaxRange.MaxEdge.Z - rangeZ;
            }

            // i runs from 0 to groundTestIterationCount inclusive, so the default of 3 gives four
            // tries.
            for (int i = 0; i <= groundTestIterationCount; i++)
            {
                // Get between minAxisDistanceForRandomPointSelection space and full perimeter of random point
                float randomXVariation = (rng.NextFloat() * (rangeX - minAxisDistanceForRandomPointSelection)) + minAxisDistanceForRandomPointSelection;
                float randomZVariation = (rng.NextFloat() * (rangeZ - minAxisDistanceForRandomPointSelection)) + minAxisDistanceForRandomPointSelection;

                // The lifted probe snaps onto the mesh within maxSnapDist, so the returned height
                // comes from the mesh rather than from origin.
                Vector3 testPos = new Vector3(origin.X + randomXVariation, origin.Y + collisionRaycastModifierY, origin.Z + randomZVariation);

                if (navMeshComp.SnapToNavMesh(testPos, maxSnapDist, out snapPos))
                {
                    randPos = snapPos;
                    return true;
                }
            }

            randPos = new Vector3(0.0f, 0.0f, 0.0f);
            return false;
        }

        /// <summary>
        /// Same box placement as the ground version, but with a single draw and no nav-mesh test. Y
        /// stays at the origin's value, and the callers here overwrite it with the jet boots
        /// ceiling.
        /// </summary>
        bool GetRandomAirPositionWithinMapBounds(Vector3 origin, float rangeX, float rangeZ, out Vector3 randPos)
        {
            Vector3 MapExtents = MapMaxRange.Extent;

            // Make spawn area rerspect  map bounds

            // get bounds
            if(rangeX > MapExtents.X)
            {
                rangeX = MapExtents.X;
            }

            if(rangeZ > MapExtents.Z)
            {
                rangeZ = MapExtents.Z;
            }

            // Validate position placed within map bounds
            float perimeterRangeX = rangeX / 2.0f;
            float perimeterRangeZ = rangeZ / 2.0f;
            origin.X -= perimeterRangeX;
            origin.Z -= perimeterRangeZ;
            if(origin.X < MapMaxRange.MinEdge.X)
            {
                origin.X = MapMaxRange.MinEdge.X;
            }
            if(origin.Z < MapMaxRange.MinEdge.Z)
            {
                origin.Z = MapMaxRange.MinEdge.Z;
            }
            if (origin.X > MapMaxRange.MaxEdge.X - rangeX)
            {
                origin.X = MapMaxRange.MaxEdge.X - rangeX;
            }
            if (origin.Z > MapMaxRange.MaxEdge.Z - rangeZ)
            {
                origin.Z = MapMaxRange.MaxEdge.Z - rangeZ;
            }

            float randomXVariation = (rng.NextFloat() * rangeX);
            float randomZVariation = (rng.NextFloat() * rangeZ);
            randPos = new Vector3(origin.X + randomXVariation, origin.Y, origin.Z + randomZVariation);

            return true;
        }

        /// <summary>
        /// Produces the centre and size for the next wander point. With a valid human, the centre
        /// is a point on a circle of rubber-band length around them, pulled back inside an active
        /// hazard when too close to its edge. Otherwise it is placed on the bot's side of the
        /// hazard centre, or at the bot when no hazard is active.
        /// </summary>
        void GetRandomWanderTargetArea(out Vector3 centre, out float radius)
        {
            // Roaming radius drawn between the behaviour's min and max. Callers use it as the box
            // width for GetRandomGroundPositionWithinMapBounds.
            float radiusDist = GetRandomNumberRange(behaviourData.m_roamingSearchRadiusMin, behaviourData.m_roamingSearchRadiusMax);
            // Margin kept from the hazard edge: the roaming radius plus the level's edge-fear
            // distance scaled by the fear weight. For example, 10 + 20 × 0.5 = 20.
            float fearDist = radiusDist + ((levelBotConfig.m_maxEdgeFearDist * behaviourData.m_fearOfRingEdgeWeight));
            Vector3 goal;

            if(humanPlayer != null && humanPlayer.IsAlive == true)
            {
                if(IsInHazardArea(humanPlayer.WorldPosition) == false && IsHumanPlayerValidTarget() == true)
                {
                    float randomAngleRadians = (rng.NextFloat() * 2f * (float)Math.PI);
                    // Same band as the player-killer rule: m_maxBandedDist × (1 −
                    // m_rubberBandWeight).
                    float rubberBandLengthMax = levelBotConfig.m_maxBandedDist * (1.0f - behaviourData.m_rubberBandWeight);
                    Vector3 targetPos;
                    targetPos.X = (float)(humanPlayer.WorldPosition.X + (rubberBandLengthMax * Math.Cos(randomAngleRadians)));
                    targetPos.Y = humanPlayer.WorldPosition.Y + collisionRaycastModifierY;
                    targetPos.Z = (float)(humanPlayer.WorldPosition.Z + (rubberBandLengthMax * Math.Sin(randomAngleRadians)));

                    if(hazardArea != null)
                    {
                        Vector3 dir = targetPos - hazardArea.WorldPosition;
                        float distToEdge = dir.Length;
                        dir.Normalize();
                        // The candidate is kept when its distance from the hazard centre plus the
                        // margin is inside the current radius, or when the hazard is not active.
                        // With radius 50 and margin 20, a candidate 25 from the centre gives 45,
                        // which is under 50, so it is kept.
                        if ((distToEdge + fearDist) < hazardArea.GetCurrentRadius() || hazardArea.IsHazzardActivated == false)
                        {
                            goal = targetPos;
                        }
                        else
                        {
                            // A margin larger than the whole hazard leaves no ring to stand in.
                            // The centre becomes the hazard centre, and the wander box grows to
                            // the hazard radius.
                            if(fearDist > hazardArea.GetCurrentRadius())
                            {
                                // fear distance covers entire hazard size, will be running in a circle!
                                // Make the bot go randomly about the hazard centre
                                radiusDist = hazardArea.GetCurrentRadius();
                                goal = hazardArea.WorldPosition;
                            }
                            else
                            {
                                // Otherwise the candidate is pulled in along its direction from
                                // the centre to radius minus margin. With radius 50 and margin 20
                                // it lands 30 from the centre.
                                float distFromEdge = hazardArea.GetCurrentRadius() - fearDist;
                                goal = hazardArea.WorldPosition + (dir * distFromEdge);
                            }
                        }
                    }
                    else
                    {
                        goal = targetPos;
                    }
                    centre = goal;
                    radius = radiusDist;
                }
                else
                {
                    // Human player is not a valid target, stay away from the hazard edge
                    if(hazardArea != null && hazardArea.IsHazzardActivated)
                    {
                        // The direction runs from the hazard centre toward the bot, so the goal
                        // sits on the bot's side at radius minus margin. A negative gap puts the
                        // goal at the centre and widens the box to the hazard radius.
                        Vector3 dir = botWorldPosition - hazardArea.WorldPosition;
                        dir.Normalize();
                        float distFromEdge = hazardArea.GetCurrentRadius() - fearDist;
                        if(distFromEdge < 0.0f)
                        {
                            distFromEdge = 0.0f;
                            radiusDist = hazardArea.GetCurrentRadius();
                        }
                        
                        goal = hazardArea.WorldPosition + (dir * distFromEdge);
                    }
                    else
                    {
                        // With no active hazard, the bot wanders around its own position.
                        goal = botWorldPosition;
                    }
                    centre = goal;
                    radius = radiusDist;
                }
            }
            else
            {
                // With no live human, the same hazard-edge rule as above applies from the bot's
                // side.
                if(hazardArea != null && hazardArea.IsHazzardActivated)
                {
                    Vector3 dir = botWorldPosition - hazardArea.WorldPosition;
                    dir.Normalize();
                    float distFromEdge = hazardArea.GetCurrentRadius() - fearDist;
                    if(distFromEdge < 0.0f)
                    {
                        distFromEdge = 0.0f;
                        radiusDist = hazardArea.GetCurrentRadius();
                    }

                    goal = hazardArea.WorldPosition + (dir * distFromEdge);
                }
                else
                {
                    goal = botWorldPosition;
                }
                centre = goal;
                radius = radiusDist;
            }
        }

        void GetRandomAttackTargetArea(out Vector3 centre, out float radius)
        {
            float targetAreaRadius = player.EquipmentComponent.AttackRange * behaviourData.m_maintainMaxWeaponRangeBias;
            Vector3 goal;
            if(hazardArea != null)
            {
                if(botInHazardArea == false)
                {
                    // Bot is not in hazard
                    Vector3 dir = Target_Enemy.GameObject.WorldPosition - hazardArea.WorldPosition;
                    dir.Normalize();
                    float distFromEdge = hazardArea.GetCurrentRadius() - (targetAreaRadius * (1.0f + (behaviourData.m_fearOfRingEdgeWeight / 2.0f)));
                    if(distFromEdge < 0.0f)
                    {
                        distFromEdge = 0.0f;
                        targetAreaRadius = hazardArea.GetCurrentRadius();
                    }

                    goal = hazardArea.WorldPosition + (dir * distFromEdge);
                }
                else
                {
                    // Bot is in hazard area
                    goal = Target_Enemy.GameObject.WorldPosition;
                }
            }
            else
            {
                goal = Target_Enemy.GameObject.WorldPosition;
            }
            centre = goal;
            radius = targetAreaRadius;
        }

        /// <summary>
        /// Picks a ground point in the area from GetRandomWanderTargetArea and paths to it. It
        /// returns false if either step fails, and the caller retries on the next frame.
        /// </summary>
        bool GetRandomWanderPath()
        {
            Vector3 targetPos;
            Vector3 targetAreaCentre;
            float targetAreaRadius;
            GetRandomWanderTargetArea(out targetAreaCentre, out targetAreaRadius);
            bool foundGround = GetRandomGroundPositionWithinMapBounds(targetAreaCentre, targetAreaRadius, targetAreaRadius, out targetPos);
            if(foundGround == false)
            {
                return false;
            }     
            return GetPath(botWorldPosition, targetPos);
        }

        /// <summary>
        /// Lobby wander points sit on a random angle around the centre of MapMaxRange, not around
        /// the bot.
        /// </summary>
        bool GetRandomWanderPathLobby()
        {
            Vector3 targetPos;

            bool foundTime = false;
            int remainingTime = 0;
            if(gameplay != null)
            {
                foundTime = gameplay.GetRemainingSpawnSeconds(out remainingTime);
            }
            float targetAreaRadius;
            float weight = 1.0f;
            // With 20 or fewer spawn seconds left (startToMoveOntoMapTime), the bot keeps within
            // 15 units of the map centre. Before that it uses almost half the map's X extent.
            if (foundTime && remainingTime <= startToMoveOntoMapTime)
            {
                // Keep near spawn
                targetAreaRadius = 15.0f;

                // mostly in centre
                weight = 0.1f;
            }
            else
            {
                // Sail into map!
                targetAreaRadius = (MapMaxRange.Extent.X / 2) - 1;

                // half in spawn, half on map
                weight = 0.4f;
            }

            // Find random angle
            float angleRadians = rng.NextFloat() * 2f * (float)Math.PI;

            // targetAreaRadius is the max distance from the map centre, we pick a random point in perimeter
            float distance = targetAreaRadius * weight;
            // distance = R × weight + rand × (1 − weight) × R, so it lies between weight × R and
            // R. Near spawn that is 1.5 to 15 units; otherwise, with Extent.X of 100, R is 49 and
            // the range is 19.6 to 49.
            distance = distance + ((rng.NextFloat() * (1.0f - weight)) * targetAreaRadius);

            float posX = (float)(MapMaxRange.Center.X + distance * Math.Cos(angleRadians));
            // Y is the bounds centre lifted by one unit; GetPath snaps the point onto the nav mesh
            // and returns false if that fails.
            float posY = MapMaxRange.Center.Y + collisionRaycastModifierY;
            float posZ = (float)(MapMaxRange.Center.Z + distance * Math.Sin(angleRadians));

            targetPos = new Vector3(posX, posY, posZ);

            return GetPath(botWorldPosition, targetPos);
        }

        /// <summary>
        /// radius is passed as the box width, so before map clamping the point lies within half of
        /// it on each axis around centre.
        /// </summary>
        bool GetRandomAttackPath(Vector3 centre, float radius)
        {
            Vector3 targetPos;
            bool foundGround = GetRandomGroundPositionWithinMapBounds(centre, radius, radius, out targetPos);
            if(foundGround == false)
            {
                return false;
            }        
            return GetPath(botWorldPosition, targetPos);
        }

        /// <summary>
        /// Air vantage point near the enemy at the jet boots ceiling height. It is not tested
        /// against the nav mesh.
        /// </summary>
        Vector3 GetRandomAirAttackVantagePoint()
        {
            // random in air position around target, within weapon range 
            float targetAreaRadius = player.EquipmentComponent.AttackRange * behaviourData.m_maintainMaxWeaponRangeBias;
            Vector3 targetAirPos;
            GetRandomAirPositionWithinMapBounds(Target_Enemy.GameObject.WorldPosition, targetAreaRadius, targetAreaRadius, out targetAirPos);
            targetAirPos.Y = levelBotConfig.m_jetBootsMaxYCoord;

            return targetAirPos;
        }

        /// <summary>
        /// Both ends are lifted and snapped to the nav mesh. Failing either snap, or getting a path
        /// of only one waypoint, returns false. On success each waypoint is re-grounded and the
        /// index is set to 1.
        /// </summary>
        bool GetPath(Vector3 startPos, Vector3 endPos)
        {
            startPos.Y += collisionRaycastModifierY;
            Vector3 start, end;
            if (!navMeshComp.SnapToNavMesh(startPos, maxSnapDist, out start))
            {
                return false;
            }

            endPos.Y += collisionRaycastModifierY;
            if (!navMeshComp.SnapToNavMesh(endPos, maxSnapDist, out end))
            {
                return false;
            }

            if (navQueryComp != null)
            {
                // Cleared before the query so a failed query leaves no stale waypoints behind.
                pathWaypoints = null;

                // Query extents: the character radius on X and Z, and half the character height on
                // Y.
                Vector3 halfExtent = Vector3.One * levelBotConfig.m_characterRadiusPathfinding;
                halfExtent.Y = levelBotConfig.m_characterHeightPathfinding / 2.0f;

                // A one-point result gives nothing to walk to after index 0, which following
                // skips, so it is treated as no path.
                if (!navQueryComp.ComputePathForSingleDestination(start, end, -1, halfExtent, out pathWaypoints) || (pathWaypoints.Count == 1))
                {
                    pathWaypoints = null;
                    return false;
                }
            }

            // Adjust quer positions to be above ground
            if (pathWaypoints != null)
            {
                for (int i = 0; i < pathWaypoints.Count; i++)
                {
                    //Raycast down / test down for ground, pass EG: checkMaxHeight 30, minHeight -30, to get path height above ground or below ground (EG mulitple levels)
                    Vector3 pos = pathWaypoints[i];
                    pos.Y += collisionRaycastModifierY;
                    Vector3 groundPos;
                    // Each waypoint is re-grounded from one unit above it, with a search range of
                    // 100 up and 100 down.
                    collisionProvider.SnapCoordToGround(pos, out groundPos, groundCheckMaxHeight, groundCheckMinHeight);
                    // Heights between −0.01 and 0 are flattened to exactly 0. For example, −0.004
                    // becomes 0, while −0.02 is kept.
                    if (groundPos.Y > -0.01f & groundPos.Y < 0.0f)
                    {
                        groundPos.Y = 0.0f;
                    }
                    pathWaypoints[i] = groundPos;
                }
            }

            InitFoundPath();
            return true;
        }

        /// <summary>
        /// All state changes go through here. Assigning the state already held clears the enter
        /// flag instead of setting it, so enter steps run only on real transitions. Assigning does
        /// not run the enter step itself; OnUpdate does that after the planner.
        /// </summary>
        public BotState CurrentState {
            get {
                return currentState;
            }
            set {
                if (currentState == value)
                {
                    stateChangeEnterRequired = false;
                }
                else
                {
                    stateChangeEnterRequired = true;
                }
                currentState = value;
            }
        }
            
        #endregion

        #region Action_Overrides
        /// <summary>
        /// Reads the flag rebuilt by UpdateCommonStateData; in the lobby every flag reads false.
        /// </summary>
        bool canAction(ActionType actionType)
        {
            return actions[(int)actionType].actionAvailable;
        }

        /// <summary>
        /// Rebuilds per-frame facts for the planner and the states: hazard membership, health
        /// ratio, action flags from equipment, height above ground and the human player status.
        /// </summary>
        void UpdateCommonStateData()
        {
            botInHazardArea = IsInHazardArea(botWorldPosition);
            botHealthNormalised = player.Health / player.MaxHealth;

            // TIMERS THAT AFFECT SANITARY STATE OR OTHER STUFF
            if (TimerPeriodPassed(TimerType.WeaponPickupDelayEvaluate))
            {
                // Once the delay timer has passed, this flag stays set for the rest of the bot's
                // life.
                weaponPickupDelayExpired = true;
            }

            // ACTIONS

            // Can do weapon pickup
            if (weaponPickupDelayExpired)
            {
                actions[(int)ActionType.CanPickupWeapon].actionAvailable = true;
            }
            else
            {
                actions[(int)ActionType.CanPickupWeapon].actionAvailable = false;
            }

            // Can use weapon
            if (player.EquipmentComponent.HasWeapon == true)
            {
                actions[(int)ActionType.CanUseWeapon].actionAvailable = true;
            }
            else
            {
                actions[(int)ActionType.CanUseWeapon].actionAvailable = false;
            }

            // Can use jet boots (may be unnecessary, used to have an extra option)
            actions[(int)ActionType.CanUseJetBoots].actionAvailable = true;

            // Can use shield
            if(player.EquipmentComponent != null)
            {
                if(player.EquipmentComponent.HasEquipment)
                {
                    Equipment equipmentComponent = player.EquipmentComponent.EquippedEquipment;
                    EquipmentItem.ID id = equipmentComponent.ItemID;
                    // The equipment type is recognised by its name matching one of the global item
                    // references: shield, stealth cloak or teleporter. Any other item clears all
                    // three flags.
                    EquipmentItem equipmentData = gameDb.Get(id);
                    
                    // Check Equipment is shield
                    if(equipmentData.m_name == gameDb.m_globalItemReferences.m_shield)
                    {
                        actions[(int)ActionType.CanUseShield].actionAvailable = true;
                    }
                    else
                    {
                        actions[(int)ActionType.CanUseShield].actionAvailable = false;
                    }

                    // Check Equipment is stealth cloak
                    if(equipmentData.m_name == gameDb.m_globalItemReferences.m_stealthCloak)
                    {
                        actions[(int)ActionType.CanUseStealth].actionAvailable = true;
                    }
                    else
                    {
                        actions[(int)ActionType.CanUseStealth].actionAvailable = false;
                    }

                    // Check is Teleporter
                    if(equipmentData.m_name == gameDb.m_globalItemReferences.m_teleporter)
                    {
                        actions[(int)ActionType.CanUseTeleporter].actionAvailable = true;
                    }
                    else
                    {
                        actions[(int)ActionType.CanUseTeleporter].actionAvailable = false;
                    }


                }
                else
                {
                    actions[(int)ActionType.CanUseShield].actionAvailable = false;
                    actions[(int)ActionType.CanUseStealth].actionAvailable = false;
                    actions[(int)ActionType.CanUseTeleporter].actionAvailable = false;
                }

                // Check can use consumable
                if(player.EquipmentComponent.HasConsumable)
                {
                    actions[(int)ActionType.CanUseConsumable].actionAvailable = true;
                }
                else
                {
                    actions[(int)ActionType.CanUseConsumable].actionAvailable = false;
                }

                // Check if bot has their preferred weapon type

                WeaponDetail.ID weaponDetailData = player.EquipmentComponent.EquippedWeapon.WeaponDetailID;
                // While this holds, Try_GetToWeapon stops looking for weapons.
                botHasPreferredWeapon = behaviourData.m_preferredWeapon == weaponDetailData;
            }
            else
            {
                actions[(int)ActionType.CanUseShield].actionAvailable = false;
                actions[(int)ActionType.CanUseStealth].actionAvailable = false;
                actions[(int)ActionType.CanUseTeleporter].actionAvailable = false;
                actions[(int)ActionType.CanUseConsumable].actionAvailable = false;
                botHasPreferredWeapon = false;
            }
            

            // Is being used in comparisons to know height from ground
            Vector3 groundPosition;
            // Ground is searched from 2 above to 30 below the bot. If nothing is found the height
            // is −1, which the jet boots check treats as low enough to thrust.
            if (collisionProvider.SnapCoordToGround(botWorldPosition, out groundPosition, 2, -30))
            {
                heightAboveGround = (botWorldPosition.Y - groundPosition.Y);
            }
            else
            {
                heightAboveGround = -1;
            }

            // Refreshing the human's status here, before the planner, keeps
            // IsHumanPlayerValidTarget consistent within the frame.
            UpdateHumanPlayerStatus();

            // Refresh behaviour if human player, and they are dead!
            if (botBehaviourType == AIBehaviours.Behaviour_PlayerKiller || botBehaviourType == AIBehaviours.Behaviour_LobbyPlayerKiller)
            {
                // When the human is missing or dead, player-killer behaviours are replaced by YOLO
                // in both the normal and beginner slots. ConfigureBot also rebuilds the timer
                // periods. Since the type then changes, this does not repeat unless the bot is
                // configured as a player killer again.
                if (humanPlayer == null || humanPlayer.IsAlive == false)
                {
                    // Override and lobby to YOLO aggression
                    ConfigureBot(AIBehaviours.Behaviour_YOLO, AIBehaviours.Behaviour_YOLO);
                }
            }
        }
        #endregion

        #region State_Change_Method_Calling
        // For setup when entering a new state
        void ProcessState_Enter()
        {
            // NeedsNewState's enter step runs only if nothing replaces it before OnUpdate reaches
            // this call. When the planner picks a state in the same frame, the new state's enter
            // step runs instead.
            switch (currentState)
            {
                case BotState.NeedsNewState:
                    ProcessStateEnter_NeedsNewState();
                    break;

                case BotState.WeaponPickupWait:
                    ProcessStateEnter_WeaponPickupWait();
                    break;

                case BotState.Wandering:
                    ProcessStateEnter_Wandering();
                    break;

                case BotState.MoveToWeapon:
                    ProcessStateEnter_MoveToWeapon();
                    break;

                case BotState.MoveToChest:
                    ProcessStateEnter_MoveToChest();
                    break;

                case BotState.MoveToOrb:
                    ProcessStateEnter_MoveToOrb();
                    break;

                case BotState.MoveToEquipment:
                    ProcessStateEnter_MoveToEquipment();
                    break;

                case BotState.MoveToConsumable:
                    ProcessStateEnter_MoveToConsumable();
                    break;

                case BotState.Attacking:
                    ProcessStateEnter_Attacking();
                    break;

                case BotState.FollowingTarget:
                    ProcessStateEnter_FollowingTarget();
                    break;

                // Let DSL do all this
                case BotState.Interacting:
                    ProcessStateEnter_Interacting();
                    break;

                case BotState.JetBootTowardHazardCentre:
                    ProcessStateEnter_JetBootTowardHazardCentre();
                    break;

                case BotState.JetBootsToLandingSpot:
                    ProcessStateEnter_JetBootsToLandingSpot();
                    break;

                case BotState.Flee:
                    ProcessStateEnter_Flee();
                    break;

                case BotState.LobbyWandering:
                    ProcessStateEnter_LobbyWandering();
                    break;

                case BotState.LobbyStandIdle:
                    ProcessStateEnter_LobbyStandIdle();
                    break;

                case BotState.Dead:
                    ProcessStateEnter_Dead();
                    break;
            }
        }

        // Loop Functionality that runs per frame per bot
        void ProcessState_Main()
        {
            // NeedsNewState has no main step; the planner handles it at the top of the next
            // update.
            switch (currentState)
            {
                case BotState.WeaponPickupWait:
                    ProcessStateMain_WeaponPickupWait();
                    break;

                case BotState.Wandering:
                    ProcessStateMain_Wandering();
                    break;

                case BotState.MoveToWeapon:
                    ProcessStateMain_MoveToWeapon();
                    break;

                case BotState.MoveToChest:
                    ProcessStateMain_MoveToChest();
                    break;

                case BotState.MoveToOrb:
                    ProcessStateMain_MoveToOrb();
                    break;

                case BotState.MoveToEquipment:
                    ProcessStateMain_MoveToEquipment();
                    break;

                case BotState.MoveToConsumable:
                    ProcessStateMain_MoveToConsumable();
                    break;

                case BotState.Attacking:
                    ProcessStateMain_Attacking();
                    break;

                case BotState.FollowingTarget:
                    ProcessStateMain_FollowingTarget();
                    break;

                case BotState.Interacting:
                    ProcessStateMain_Interacting();
                    break;

                case BotState.JetBootTowardHazardCentre:
                    ProcessStateMain_JetBootTowardHazardCentre();
                    break;

                case BotState.JetBootsToLandingSpot:
                    ProcessStateMain_JetBootsToLandingSpot();
                    break;

                case BotState.Flee:
                    ProcessStateMain_Flee();
                    break;

                case BotState.LobbyWandering:
                    ProcessStateMain_LobbyWandering();
                    break;

                case BotState.LobbyStandIdle:
                    ProcessStateMain_LobbyStandIdle();
                    break;

                case BotState.Dead:
                    ProcessStateMain_Dead();
                    break;
            }
        }

        #region State_Process_Methods

        // Functionality that runs per frame per bot
        void ProcessStateMain_WeaponPickupWait()
        {
            // Wanders while the pickup delay runs. Reaching a point, or the delay ending, gives
            // NeedsNewState. While the delay is still running, the planner puts the bot straight
            // back here, and the enter step drops the path so a fresh wander point is chosen.
            if (canAction(ActionType.CanPickupWeapon))
            {
                CurrentState = BotState.NeedsNewState;
            }
            else
            {
                if (!havePathToFollow)
                {
                    if (GetRandomWanderPath())
                    {
                        havePathToFollow = true;
                    }
                    else
                    {
                        // No ground point or no path found; the bot tries again next frame.
                        return;
                    }
                }
                if (FollowPath())
                {
                    // At location, wait here for weapon pickup
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        void ProcessStateMain_Wandering()
        {
            // Wandering ends when the wander timer passes, which the enter step restarted, or when
            // the bot arrives.
            if (TimerPeriodPassed(TimerType.WanderEvaluate))
            {
                CurrentState = BotState.NeedsNewState;
            }
            else
            {
                if (!havePathToFollow)
                {
                    if (GetRandomWanderPath())
                    {
                        havePathToFollow = true;
                    }
                    else
                    {
                        return;
                    }
                }
                if (FollowPath())
                {
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        void ProcessStateMain_MoveToWeapon()
        {
            // Abandons the walk when the pickup is no longer idle or the bot already holds a
            // weapon.
            if (Target_Interacting.CurrentState != InteractableVolume.State.Idle ||
            canAction(ActionType.CanUseWeapon))
            {
                CurrentState = BotState.NeedsNewState;
                Target_Interacting = null;
            }
            else
            {
                // Reaching the end only asks for a replan; nothing here starts the interaction.
                if (FollowPath())
                {
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        void ProcessStateMain_MoveToChest()
        {
            // Abandons the walk as soon as the chest zone leaves the Idle state.
            if (Target_Interacting.CurrentState != InteractableVolume.State.Idle)
            {
                CurrentState = BotState.NeedsNewState;
                Target_Interacting = null;
            }
            else
            {
                if (FollowPath())
                {
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        void ProcessStateMain_MoveToOrb()
        {
            if (Target_Orb == null || Target_Orb.Collected)
            {
                // Orb was not found, or has been collected
                CurrentState = BotState.NeedsNewState;
                Target_Orb = null;
            }
            else
            {
                // Move along path to orb
                if (FollowPath())
                {
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        void ProcessStateMain_MoveToEquipment()
        {
            if (Target_Interacting.CurrentState != InteractableVolume.State.Idle)
            {
                CurrentState = BotState.NeedsNewState;
                Target_Interacting = null;
            }
            else
            {
                if (FollowPath())
                {
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        void ProcessStateMain_MoveToConsumable()
        {
            if (Target_Interacting.CurrentState != InteractableVolume.State.Idle)
            {
                CurrentState = BotState.NeedsNewState;
                Target_Interacting = null;
            }
            else
            {
                if (FollowPath())
                {
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        void ProcessStateMain_Attacking()
        {
            // Ends when the enemy is gone, dead or beyond the global line-of-sight distance. A bot
            // inside its jet boots flight window lands first instead of replanning.
            if ((Target_Enemy == null || Target_Enemy.IsAlive == false || (Vector3.Distance(Target_Enemy.WorldPosition, GameObject.WorldPosition) > gameDb.m_globalLineOfSightSettings.m_maxDistance)))
            {
                if (JetBoots == JetBootState.Flying)
                {
                    CurrentState = BotState.JetBootsToLandingSpot;
                }
                else
                {
                    CurrentState = BotState.NeedsNewState;
                }
                Target_Enemy = null;
            }
            else
            {
                #region Shoot_Target
                // Update AimDirection
                if (canAction(ActionType.CanUseWeapon))
                {
                    // The aim is flattened to the XZ plane and normalised before being passed as a
                    // 2D direction.
                    Vector3 targetDir = (Target_Enemy.WorldPosition - botWorldPosition);
                    // Remove height parto f the aim as has no bearing
                    targetDir.Y = 0.0f;
                    targetDir.Normalize();
                    player.UpdateEquipmentAimAbility(new Vector2(targetDir.X, targetDir.Z));

                    // Fires once per SecondaryFireCooldownEvaluate period. The enter step reset
                    // that timer, so the first shot waits a full period.
                    if (TimerPeriodPassed(TimerType.SecondaryFireCooldownEvaluate))
                    {
                        player.UseWeaponAbility();
                        ResetTimer(TimerType.SecondaryFireCooldownEvaluate);
                    }
                }
                #endregion

                #region Move_Towards_Target
                // Pick a new attack position each time the attack position timer passes

                if (JetBoots == JetBootState.Flying)
                {
                    // Inside the flight window, the bot picks a new air vantage point each
                    // reposition period instead of following a nav path.
                    if (TimerPeriodPassed(TimerType.AttackPositionEvaluate))
                    {
                        ResetTimer(TimerType.AttackPositionEvaluate);
                        SetPlayerDesiredLocation(GetRandomAirAttackVantagePoint());
                    }
                }
                else
                {
                    // On the ground, the attack position timer forces a fresh path, so the bot
                    // repositions every period even mid-path.
                    if(TimerPeriodPassed(TimerType.AttackPositionEvaluate))
                    {
                        ResetTimer(TimerType.AttackPositionEvaluate);
                        ResetPathStatus();
                    }

                    if (!havePathToFollow)
                    {
                        // Attack paths target a box AttackRange wide around the enemy.
                        if (GetRandomAttackPath(Target_Enemy.GameObject.WorldPosition, player.EquipmentComponent.AttackRange))
                        {
                            havePathToFollow = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // Dropping the path on arrival makes the next frame choose another point
                    // around the enemy.
                    if (FollowPath())
                    {
                        // At path location keep firing!
                        ResetPathStatus();
                    }
                    else
                    {
                        // Have path, keep firing anyway!!
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Walks toward Target_Following until within weapon range, choosing a new point around the
        /// target after each arrival. The exit test also requires a live Target_Enemy.
        /// </summary>
        void ProcessStateMain_FollowingTarget()
        {
            // If target is null, dead or within attack range
            if ((Target_Enemy == null || Target_Enemy.IsAlive == false || (Vector3.Distance(Target_Following.WorldPosition, GameObject.WorldPosition) < player.EquipmentComponent.AttackRange)))
            {
                CurrentState = BotState.NeedsNewState;
                Target_Following = null;
            }
            else
            {
                if (!havePathToFollow)
                {
                    if (GetRandomAttackPath(Target_Following.GameObject.WorldPosition, player.EquipmentComponent.AttackRange))
                    {
                        havePathToFollow = true;
                    }
                    else
                    {
                        return;
                    }
                }

                if (FollowPath())
                {
                    // At path location
                    ResetPathStatus();
                }
            }
        }
        void ProcessStateMain_Interacting()
        {
            // Decouple from player interacting, and have DSL do all this
        }
        /// <summary>
        /// Flies toward the point set on entry for JetBootsTowardCentreEvaluate (1.5 s, with no
        /// jitter), then switches to searching for a landing spot.
        /// </summary>
        void ProcessStateMain_JetBootTowardHazardCentre()
        {
            // Move towards hazard centre, then go to the landing state once the timer passes
            if(TimerPeriodPassed(TimerType.JetBootsTowardCentreEvaluate))
            {
                CurrentState = BotState.JetBootsToLandingSpot;
            }
        }

        /// <summary>
        /// Looks for a ground point in a box 10 units wide around the bot, retrying each frame
        /// while holding the current spot until one is found. Arrival is judged on X and Z only.
        /// </summary>
        void ProcessStateMain_JetBootsToLandingSpot()
        {
            if(!haveJetBootsLandingSpot)
            {
                haveJetBootsLandingSpot = GetRandomGroundPositionWithinMapBounds(botWorldPosition, jetBootsLandingSearchRadius, jetBootsLandingSearchRadius, out jetBootsTargetLandingPos);
                if(haveJetBootsLandingSpot)
                {
                    SetPlayerDesiredLocation(jetBootsTargetLandingPos);
                }
                else
                {
                    SetPlayerDesiredLocation(botWorldPosition);
                }
            }

            if(haveJetBootsLandingSpot)
            {
                float diffLengthSqr = (botWorldPosition - jetBootsTargetLandingPos).Sizzle.XZ.LengthSq;
                // A squared value of 0.25 means 0.5 units; a gap of (0.3, 0.3) gives 0.18 and
                // counts as landed.
                if(diffLengthSqr < jetBootsLandPosAcceptanceDistSqr)
                {
                    SetPlayerDesiredLocation(botWorldPosition);
                    CurrentState = BotState.NeedsNewState;
                }
            }
        }

        /// <summary>
        /// The flee target was set on entry; this only waits for the flee timer before landing.
        /// </summary>
        void ProcessStateMain_Flee()
        {
            // Allows the bot for a second or so to fling high into the air before stopping the jetboots, to allow it to target a random ground position near
            if(TimerPeriodPassed(TimerType.FleeEvaluate))
            {
                CurrentState = BotState.JetBootsToLandingSpot;
            }
        }

        /// <summary>
        /// The path is set up before the timer check. A frame that fails to find a path returns
        /// early and also skips the timer check.
        /// </summary>
        void ProcessStateMain_LobbyWandering()
        {
            if (!havePathToFollow)
            {
                if (GetRandomWanderPathLobby())
                {
                    havePathToFollow = true;
                }
                else
                {
                    return;
                }
            }

            // Either the wander timer or arrival switches the bot to standing idle.
            if (TimerPeriodPassed(TimerType.WanderEvaluate))
            {
                CurrentState = BotState.LobbyStandIdle;
            }
            else
            {
                if (FollowPath())
                {
                    CurrentState = BotState.LobbyStandIdle;
                }
            }
        }

        void ProcessStateMain_LobbyStandIdle()
        { 
            // Idle lasts 1 s plus m_lobbyMaxStandIdleTime plus the intelligence term set in
            // InitialiseTimers.
            if (TimerPeriodPassed(TimerType.LobbyStandIdleEvaluate))
            {
                CurrentState = BotState.LobbyWandering;
            }
        }

        void ProcessStateMain_Dead()
        {
        }

        // Functionality that runs once when a state is changed to
        void ProcessStateEnter_NeedsNewState()
        {
            // Dropping the path makes any state chosen next plan a fresh one.
            ResetPathStatus();
        }

        void ProcessStateEnter_WeaponPickupWait()
        {
            // Waiting for pickups starts with no targets and no path, so the main step picks a new
            // wander point.
            ResetAllTargets();
            ResetPathStatus();
        }

        void ProcessStateEnter_Wandering()
        {
            ResetPathStatus();
            ResetAllTargets();
            // Restarting the wander timer gives each wander spell its full period.
            ResetTimer(TimerType.WanderEvaluate);
        }

        void ProcessStateEnter_MoveToWeapon()
        {
            // With the stealth cloak equipped, the bot activates it as it heads for a weapon.
            if(canAction(ActionType.CanUseStealth))
            {
                player.EquipmentComponent.UseToolAbility();
            }
        }

        void ProcessStateEnter_MoveToChest()
        {

        }

        void ProcessStateEnter_MoveToOrb()
        {

        }

        void ProcessStateEnter_MoveToEquipment()
        {
        }

        void ProcessStateEnter_MoveToConsumable()
        {
        }

        void ProcessStateEnter_Attacking()
        {
            // Dropping the path makes the main step choose a point around the enemy; resetting the
            // fire timer delays the first shot by a full cooldown.
            ResetPathStatus();
            ResetTimer(TimerType.SecondaryFireCooldownEvaluate);
        }

        void ProcessStateEnter_FollowingTarget()
        {
            ResetPathStatus();
        }

        void ProcessStateEnter_Interacting()
        {

        }
        void ProcessStateEnter_JetBootTowardHazardCentre()
        {
            // Drops all targets and aims at the hazard centre, or at the human when there is no
            // hazard component. With neither, the previous desired location stays.
            ResetAllTargets();
            if(hazardArea != null)
            {
                SetPlayerDesiredLocation(hazardArea.WorldPosition);
            }
            else if(humanPlayer != null)
            {
                SetPlayerDesiredLocation(humanPlayer.WorldPosition);
            }
            ResetTimer(TimerType.JetBootsTowardCentreEvaluate);
        }
        void ProcessStateEnter_JetBootsToLandingSpot()
        {
            ResetAllTargets();
            // Clearing the flag makes the main step search for a new landing point.
            haveJetBootsLandingSpot = false;
        }

        /// <summary>
        /// Target_Enemy is read here, before ResetAllTargets clears it further down; in the other
        /// order, the random-direction branch would always run.
        /// </summary>
        void ProcessStateEnter_Flee()
        {
            // Use the attacker's position as centre point, or a random point next to the bot
            Vector3 goalCentrePoint;
            Vector3 goalDir;
            if (Target_Enemy != null)
            {
                goalCentrePoint = Target_Enemy.GameObject.WorldPosition;
            }
            else
            {
                // Without an enemy, a random offset of up to 0.5 on X and Z sets the direction.
                Vector3 currentVelocityOrFacingDirection = new Vector3(rng.NextFloat() - 0.5f, 0.0f, rng.NextFloat() - 0.5f);
                goalCentrePoint = botWorldPosition + currentVelocityOrFacingDirection;
            }

            goalDir = goalCentrePoint - botWorldPosition;

            goalDir.Normalize();

            // The flee area centre lies fleeDistance (40) beyond the goal centre, along the line
            // from the bot through it. A bot at the origin with an enemy at (10,0,0) gives
            // (50,0,0).
            Vector3 randomAreaFleeCentre = goalCentrePoint + (goalDir * fleeDistance);

            Vector3 randomAreaFlee;
            // A box fleeRadius (5) wide around that point, clamped to the map, picks the spot; its
            // height is then set to the jet boots ceiling.
            GetRandomAirPositionWithinMapBounds(randomAreaFleeCentre, fleeRadius, fleeRadius, out randomAreaFlee);

            randomAreaFlee.Y = levelBotConfig.m_jetBootsMaxYCoord;
            SetPlayerDesiredLocation(randomAreaFlee);
            ResetAllTargets();
            ResetPathStatus();
            ResetTimer(TimerType.FleeEvaluate);
        }

        void ProcessStateEnter_LobbyWandering()
        {
            ResetPathStatus();
            ResetAllTargets();
            ResetTimer(TimerType.WanderEvaluate);
        }

        void ProcessStateEnter_LobbyStandIdle()
        {
            ResetPathStatus();
            ResetAllTargets();
            // Commanding the current position stops any walk still in progress.
            SetPlayerDesiredLocation(botWorldPosition);
            ResetTimer(TimerType.LobbyStandIdleEvaluate);
        }

        void ProcessStateEnter_Dead()
        {
            ResetAllTargets();
            ResetPathStatus();
            Target_Following = null;
            Target_Interacting = null;
            Target_Enemy = null;
            Target_Orb = null;
            // The bot stands still where it died.
            SetPlayerDesiredLocation(botWorldPosition);
        }

        #endregion

        #endregion

        #region JetBoot_Functions

        /// <summary>
        /// Runs each map frame after the state's main step. Ready becomes Flying at once and starts
        /// the flight timer. In Flying, thrusts fire every JetBootsThrustEvaluate period in states
        /// allowed to jet boot, until the flight timer passes. Cooldown returns to Ready after its
        /// timer.
        /// </summary>
        void UpdateJetBootsState()
        {
            switch (JetBoots)
            {
                case JetBootState.Ready:
                    ResetTimer(TimerType.JetBootsFlightTimeEvaluate);
                    JetBoots = JetBootState.Flying;
                    break;

                case JetBootState.Flying:
                    // JetBootTowardHazardCentre and JetBootsToLandingSpot override the end of
                    // flight. The window stays open, and thrusts stay permitted, until the bot
                    // leaves those states.
                    if (TimerPeriodPassed(TimerType.JetBootsFlightTimeEvaluate) && (CanOverrideJetBootCooldown(CurrentState) == false))
                    {
                        ResetTimer(TimerType.JetBootsCooldownEvaluate);
                        JetBoots = JetBootState.Cooldown;
                    }
                    else
                    {
                        if (TimerPeriodPassed(TimerType.JetBootsThrustEvaluate) && CurrentStateCanJetBoot())
                        {
                            // Thrusts only below 7.5 units above ground and below the level's jet
                            // boots ceiling Y. A bot 8 units up skips the thrust but still uses up
                            // the thrust period.
                            ResetTimer(TimerType.JetBootsThrustEvaluate);
                            // Only burst under certain height, but can try for a canceled thrust(cost) to save against max height, or at MORE than max height to try and stay in the air
                            if (heightAboveGround < jetBootsMaxHeightAboveGround && botWorldPosition.Y < levelBotConfig.m_jetBootsMaxYCoord)
                            {
                                player.HackJumpChargeBots();
                                player.StartJump();
                            }
                        }
                    }
                    break;

                case JetBootState.Cooldown:
                    if (TimerPeriodPassed(TimerType.JetBootsCooldownEvaluate))
                    {
                        JetBoots = JetBootState.Ready;
                    }
                    break;
            }
        }

        #endregion

        #region Actions_And_Stucking

        /// <summary>
        /// Every StuckEvaluate period, a bot whose movement box stayed tiny is sent to
        /// JetBootTowardHazardCentre, and the box restarts at the current position. Interacting
        /// holds the timer at zero.
        /// </summary>
        void UpdateStuckState()
        {
            if (CurrentState == BotState.Interacting)
            {
                ResetTimer(TimerType.StuckEvaluate);
                return;
            }
            // If periodic stuck time is passed
            if (TimerPeriodPassed(TimerType.StuckEvaluate))
            {
                ResetTimer(TimerType.StuckEvaluate);
                // The stuck test compares the box's Extent squared with 1. An Extent of (0.5, 0,
                // 0.5) gives 0.5 and counts as stuck.
                if (botMovementBounds.Extent.LengthSq < (botStuckBoundsSize * botStuckBoundsSize))
                {
                    CurrentState = BotState.JetBootTowardHazardCentre;
                }
                ResetBotBounds(botWorldPosition);
            }
            else
            {
                // Between checks the box only grows, so any excursion during the period counts as
                // movement even if the bot came back.
                UpdateBotMovementBounds(botWorldPosition);
            }
        }

        void ResetBotBounds(Vector3 newPostion)
        {
            botMovementBounds.MinEdge = newPostion;
            botMovementBounds.MaxEdge = newPostion;
        }

        void UpdateBotMovementBounds(Vector3 newPostion)
        {
            botMovementBounds.MinEdge = new Vector3(GameMath.Min(newPostion.X, botMovementBounds.MinEdge.X),
                                                    GameMath.Min(newPostion.Y, botMovementBounds.MinEdge.Y),
                                                    GameMath.Min(newPostion.Z, botMovementBounds.MinEdge.Z));

            botMovementBounds.MaxEdge = new Vector3(GameMath.Max(newPostion.X, botMovementBounds.MaxEdge.X),
                                                    GameMath.Max(newPostion.Y, botMovementBounds.MaxEdge.Y),
                                                    GameMath.Max(newPostion.Z, botMovementBounds.MaxEdge.Z));
        }

        #endregion

        #region State_Overrides

        /// <summary>
        /// Consulted by ActionPlanner_HardRules after the hazard and pickup-delay rules.
        /// </summary>
        bool CanActionPlannerInterrruptState(BotState state)
        {
            return stateOverrides[(int)state].actionPlannerCanInterruptState;
        }

        bool CanOverrideJetBootCooldown(BotState state)
        {
            return stateOverrides[(int)state].canOverrideJetBootCooldown;
        }

        bool CurrentStateCanJetBoot()
        {
            return stateOverrides[(int)CurrentState].stateCanUseJetBoots;
        }

        bool CurrentStateCanPathfind()
        {
            return stateOverrides[(int)CurrentState].canUsePathfinding;
        }

        /// <summary>
        /// Only NeedsNewState, WeaponPickupWait, Attacking and FollowingTarget can be replaced by
        /// the planner's choices. Every other state must finish by itself, or be displaced by the
        /// hazard or pickup-delay rules or by an event handler.
        /// </summary>
        void SetupStateInteruptionAllowedData()
        {
            // Can ActionPlanner Interupt State methods
            stateOverrides[(int)BotState.NeedsNewState].actionPlannerCanInterruptState = true;
            stateOverrides[(int)BotState.WeaponPickupWait].actionPlannerCanInterruptState = true;
            stateOverrides[(int)BotState.Wandering].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.Attacking].actionPlannerCanInterruptState = true;
            stateOverrides[(int)BotState.MoveToWeapon].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.MoveToChest].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.MoveToOrb].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.MoveToEquipment].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.MoveToConsumable].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.FollowingTarget].actionPlannerCanInterruptState = true;
            stateOverrides[(int)BotState.Interacting].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.JetBootTowardHazardCentre].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.JetBootsToLandingSpot].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.Flee].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.LobbyWandering].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.LobbyStandIdle].actionPlannerCanInterruptState = false;
            stateOverrides[(int)BotState.Dead].actionPlannerCanInterruptState = false;




            // Can Override Jetboot Cooldown
            stateOverrides[(int)BotState.NeedsNewState].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.WeaponPickupWait].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.Wandering].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.Attacking].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.MoveToWeapon].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.MoveToChest].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.MoveToOrb].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.MoveToEquipment].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.MoveToConsumable].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.FollowingTarget].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.Interacting].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.JetBootTowardHazardCentre].canOverrideJetBootCooldown = true;
            stateOverrides[(int)BotState.JetBootsToLandingSpot].canOverrideJetBootCooldown = true;
            stateOverrides[(int)BotState.Flee].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.LobbyWandering].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.LobbyStandIdle].canOverrideJetBootCooldown = false;
            stateOverrides[(int)BotState.Dead].canOverrideJetBootCooldown = false;




            // State can use Jet Boots
            stateOverrides[(int)BotState.NeedsNewState].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.WeaponPickupWait].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.Wandering].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.Attacking].stateCanUseJetBoots = true;
            stateOverrides[(int)BotState.MoveToWeapon].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.MoveToChest].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.MoveToOrb].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.MoveToEquipment].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.MoveToConsumable].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.FollowingTarget].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.Interacting].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.JetBootTowardHazardCentre].stateCanUseJetBoots = true;
            stateOverrides[(int)BotState.JetBootsToLandingSpot].stateCanUseJetBoots = true;
            stateOverrides[(int)BotState.Flee].stateCanUseJetBoots = true;
            stateOverrides[(int)BotState.LobbyWandering].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.LobbyStandIdle].stateCanUseJetBoots = false;
            stateOverrides[(int)BotState.Dead].stateCanUseJetBoots = false;




            // State using pathfinding
            stateOverrides[(int)BotState.NeedsNewState].canUsePathfinding = false;
            stateOverrides[(int)BotState.WeaponPickupWait].canUsePathfinding = true;
            stateOverrides[(int)BotState.Wandering].canUsePathfinding = true;
            stateOverrides[(int)BotState.Attacking].canUsePathfinding = true;
            stateOverrides[(int)BotState.MoveToWeapon].canUsePathfinding = true;
            stateOverrides[(int)BotState.MoveToChest].canUsePathfinding = true;
            stateOverrides[(int)BotState.MoveToOrb].canUsePathfinding = true;
            stateOverrides[(int)BotState.MoveToEquipment].canUsePathfinding = true;
            stateOverrides[(int)BotState.MoveToConsumable].canUsePathfinding = true;
            stateOverrides[(int)BotState.FollowingTarget].canUsePathfinding = true;
            stateOverrides[(int)BotState.Interacting].canUsePathfinding = false;
            stateOverrides[(int)BotState.JetBootTowardHazardCentre].canUsePathfinding = false;
            stateOverrides[(int)BotState.JetBootsToLandingSpot].canUsePathfinding = false;
            stateOverrides[(int)BotState.Flee].canUsePathfinding = false;
            stateOverrides[(int)BotState.LobbyWandering].canUsePathfinding = true;
            stateOverrides[(int)BotState.LobbyStandIdle].canUsePathfinding = false;
            stateOverrides[(int)BotState.Dead].canUsePathfinding = false;
        }

        #endregion

        #region Timer_Functions

        /// <summary>
        /// Called from every ConfigureBot. Each call rebuilds the periods from scratch, since the
        /// base assignments come before the additions, so repeated calls do not accumulate.
        /// </summary>
        void InitialiseTimers()
        {
            if (stopwatch == null)
            {
                stopwatch = new Stopwatch();
                stopwatch.Start();
                oldElapsedTimeMilliseconds = stopwatch.ElapsedMilliseconds;
            }

            // First time run, give bots random sets of time so that updates and jet thrusts DONT alligns
            if (!firstTimeInitialised)
            {
                firstTimeInitialised = true;
                // Zeroes elapsed times only on the first configuration; later calls leave timers
                // running.
                ResetAllTimers();
            }

            // Set general mins
            botTimers[(int)TimerType.ActionPlannerEvaluate].period = timerPeriod_ActionPlannerEvaluate;
            botTimers[(int)TimerType.AttackPositionEvaluate].period = timerPeriod_AttackPositionEvaluate;
            botTimers[(int)TimerType.JetBootsThrustEvaluate].period = timerPeriod_JetBootsThrustEvaluate;
            botTimers[(int)TimerType.StuckEvaluate].period = timerPeriod_StuckEvaluate;
            botTimers[(int)TimerType.JetBootsTowardCentreEvaluate].period = timerPeriod_JetBootsTowardCentreEvaluate;
            botTimers[(int)TimerType.FleeEvaluate].period = timerPeriod_FleeEvaluate;

            botTimers[(int)TimerType.JetBootsFlightTimeEvaluate].period = timerPeriod_JetBootsFlightTimeEvaluate + behaviourData.m_jetBootsMaxFlightTime;
            botTimers[(int)TimerType.JetBootsCooldownEvaluate].period = timerPeriod_JetBootsCooldownEvaluate + behaviourData.m_jetBootsCooldown;
            botTimers[(int)TimerType.SecondaryFireCooldownEvaluate].period = timerPeriod_SecondaryFireCooldownEvaluate + behaviourData.m_secondaryFireCooldownTime;
            botTimers[(int)TimerType.TeleporterCooldownEvaluate].period = timerPeriod_TeleporterCooldownEvaluate + behaviourData.m_teleporterCooldown;
            botTimers[(int)TimerType.LobbyStandIdleEvaluate].period = timerPeriod_LobbyStandIdleEvaluate + behaviourData.m_lobbyMaxStandIdleTime;
            botTimers[(int)TimerType.WeaponPickupDelayEvaluate].period = timerPeriod_WeaponPickupDelayEvaluate + behaviourData.m_weaponPickupDelay;

            // Default periods
            float rand = GetRandomNumber(0.0f, 0.2f);
            // Example with intelligence 0.8 and rand 0.1: intellectPeriod is 0.3, the planner
            // period is 0.5 + 0.06 + 0.1 = 0.66 s, the attack reposition period is 4.3 s and the
            // stuck period is 5.15 s.
            float intellectPeriod = (1.0f - behaviourData.m_intelligence) + rand;
            botTimers[(int)TimerType.ActionPlannerEvaluate].period += (1.0f - behaviourData.m_intelligence) * 0.3f + rand;
            botTimers[(int)TimerType.AttackPositionEvaluate].period += intellectPeriod;
            botTimers[(int)TimerType.StuckEvaluate].period += intellectPeriod * 0.5f;
            botTimers[(int)TimerType.FleeEvaluate].period += intellectPeriod;


            // Add ons
            botTimers[(int)TimerType.JetBootsFlightTimeEvaluate].period += rand;

            // Intellect affects time some it waits to change state
            botTimers[(int)TimerType.JetBootsCooldownEvaluate].period += intellectPeriod;
            botTimers[(int)TimerType.SecondaryFireCooldownEvaluate].period += intellectPeriod;
            botTimers[(int)TimerType.TeleporterCooldownEvaluate].period += intellectPeriod;
            botTimers[(int)TimerType.LobbyStandIdleEvaluate].period += intellectPeriod;
            botTimers[(int)TimerType.WeaponPickupDelayEvaluate].period += intellectPeriod;

            // Set random specifics
            botTimers[(int)TimerType.WanderEvaluate].period = timerPeriod_WanderEvaluate + behaviourData.m_wanderRevaluateTime + rand;
        }

        /// <summary>
        /// Only the elapsed time is zeroed; the period stays as InitialiseTimers set it.
        /// </summary>
        void ResetTimer(TimerType type)
        {
            botTimers[(int)type].time = 0.0f;
        }

        void ResetAllTimers()
        {
            for (int i = 0; i < botTimers.Length; i++)
            {
                botTimers[i].time = 0.0f;
            }
        }

        /// <summary>
        /// All timers share one delta measured from the stopwatch in whole milliseconds.
        /// </summary>
        void UpdateTimers()
        {
            long newElapsedTimeMilliseconds = stopwatch.ElapsedMilliseconds;
            float deltaTimeInSeconds = ((float)(newElapsedTimeMilliseconds - oldElapsedTimeMilliseconds) / 1000.0f);
            for (int i = 0; i < botTimers.Length; i++)
            {
                botTimers[i].time += deltaTimeInSeconds;

                // Wrap example: with period 1, time wraps once it passes 10001 s and drops back
                // near 0, so a timer that is never reset reads as not passed for about a second.
                if(botTimers[i].time > botTimers[i].period + timerMaxPeriod)
                {
                    botTimers[i].time -= (botTimers[i].period + timerMaxPeriod);
                }
            }
            oldElapsedTimeMilliseconds = newElapsedTimeMilliseconds;
        }

        /// <summary>
        /// Passing does not reset the timer. Callers call ResetTimer when they act; otherwise the
        /// check keeps returning true.
        /// </summary>
        bool TimerPeriodPassed(TimerType type)
        {
            if(botTimers[(int)type].time >= botTimers[(int)type].period)
            {
                return true;
            }
            return false;
        }

        void ResetTimerPeriod(TimerType type)
        {
            botTimers[(int)type].time -= botTimers[(int)type].period;
        }

        #endregion

        #region Public_Functions

        /// <summary>
        /// With no enemy, it returns false and hands back the bot's own position.
        /// </summary>
        public bool GetEnemyLocation(out Vector3 enemyLoc)
        {
            if (Target_Enemy != null)
            {
                enemyLoc = Target_Enemy.WorldPosition;
                return true;
            }
            else
            {
                enemyLoc = botWorldPosition;
                return false;
            }
        }

        #endregion

        #region Miscellaneous_Helper_Functions

        //Rand mins and maxs for timer waits
        float GetRandomNumber(float minimum, float maximum)
        {
            // Uniform value from minimum toward maximum; for example, 0 and 0.2 give values up to
            // 0.2.
            return rng.NextFloat() * (maximum - minimum) + minimum;
        }

        float GetRandomNumberRange(float minimum, float maximum)
        {
            return rng.NextFloat() * (maximum - minimum) + minimum;
        }

        /// <summary>
        /// Every movement command goes through here with the 0.5 arrival tolerance.
        /// </summary>
        void SetPlayerDesiredLocation(Vector3 pos)
        {
            player.SetControllableDesiredCoords(pos, pathMinAcceptableDist);
        }

        void SetPlayerDesiredDirection(Vector3 dir)
        {
            player.SetControllableDesiredDirection(dir);
        }

        bool GetPlayerPos(out Vector3 playerPos)
        {
            IEnumerable<Player> players = World.Root.AllComponents.OfType<Player>();
            foreach (var p in players)
            {
                BotPlayerController botPlayerComponent = p.GameObject.GetComponent<BotPlayerController>();
                if (botPlayerComponent == null)
                {
                    // We should have only one player without the BotPlayerController
                    playerPos = p.WorldPosition; 
                    return true;
                }
            }

            playerPos = new Vector3(0.0f, 0.0f, 0.0f);
            return false; 
		}

		/// <summary>
		/// Without a hazard component no position counts as inside the hazard.
		/// </summary>
		bool IsInHazardArea(Vector3 pos)
		{
			if (hazardArea != null)
			{
				return hazardArea.PositionIsInHazardArea(pos);
			}
			return false;
		}

        /// <summary>
        /// Only an active hazard counts. The allowed distance from its centre is the current radius
        /// minus the edge-fear distance scaled by the fear weight and the zone size ratio. With
        /// radius 50, fear 10, weight 0.5 and ratio 0.8 the limit is 46, so a bot 47 away is too
        /// far. Distance is measured in 3D.
        /// </summary>
        bool TooFarIntoHazardArea()
        {
            if(hazardArea != null)
            {
                if(hazardArea.IsHazzardActivated)
                {
                    Vector3 distFromPosToCentre = botWorldPosition - hazardArea.WorldPosition;
                    float distFromPosToCentreLength = distFromPosToCentre.Length;
                    if((distFromPosToCentreLength) > (hazardArea.GetCurrentRadius() - (levelBotConfig.m_maxEdgeFearDist * behaviourData.m_fearOfRingEdgeWeight * hazardArea.GetZoneSizeRatio())))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

    } // BotPlayerController
} // End of Namespace
