/*
 * Holds the shared state of the ActionSim partial class: a registry of simulation objects keyed by
 * SharedObjectId, a queue of objects to remove, and the field, teams, balls, configuration and
 * managers the simulation uses. It also keeps per-runner and per-fielder dictionaries, timing
 * values and two delegate types for starting timers and running work on another thread. Most
 * properties are only writable inside the class or its subclasses.
 */
using System;
using System.Collections.Generic;
using DB;
using SharedComponents;
using SoaxAi;

namespace Game
{
    public partial class ActionSim
    {
        /// <summary>
        /// Each SharedObjectId maps to one SimObject; callers outside the class can read the
        /// dictionary but cannot replace it.
        /// </summary>
        public Dictionary<SharedObjectId, SimObject> SimObjects { get; private set; }
        private List<SimObject> m_objectsToDestroy;
        /// <summary>
        /// Remove only appends to m_objectsToDestroy and leaves SimObjects unchanged, so the object
        /// can still be found by id after this call. Calling it twice with the same object adds it
        /// twice, because a List does not reject duplicates.
        /// </summary>
        public void Remove(SimObject simObject)
        {
            m_objectsToDestroy.Add(simObject);
        }

        /// <summary>
        /// Starts at 0.5 and has a public setter with no range check.
        /// </summary>
        public float AggresionLevel { set; get; } = 0.5f;

        public bool StealActivated { get; protected set; }
        public bool ShouldAwardWalk { get; protected set; }

        #region Member Variables

        private const int REQUIRED_MOTION_POINTS_FOR_SEND = 2;

        public SimField Field { get; private set; }
        public SimTeam HomeTeam { get; private set; }
        public SimTeam OffensiveTeam { get; private set; }
        /// <summary>
        /// Ball, AllBalls, HitTargets, AllHitTargets, FieldConfig, the log paths and Random are
        /// get-only auto-properties, so they can only be assigned in a constructor or initializer.
        /// </summary>
        public SimBall Ball { get; }
        public List<SimBall> AllBalls { get; }

        private int m_currentBallIndex;

        private const int ACTION_LIMIT = 15;

        private const float INVALID_OPERATION_RETURN_COST = 0.0f;
        private const float DEFAULT_ACTION_TIME_LIMIT = 1000.0f;

        /// <summary>
        /// A true or false result is encoded as the float 1.0 or 0.0; the constants are protected
        /// so subclasses can return them too.
        /// </summary>
        protected const float TRUE_AI_CALCULATOR_VALUE = 1.0f;
        protected const float FALSE_AI_CALCULATOR_VALUE = 0.0f;

        public SimHitTarget ActiveSuperTarget { get; set; }
        public List<SimHitTarget> HitTargets { get; }
        public List<SimHitTarget> AllHitTargets { get; }
        public int DerbyTotalSwings { get; private set; }
        public int DerbySwingsRemaining { get; private set; }
        public int DerbySwingsPerformed { get; }
        public MatchConfig MatchConfig { get; private set; }
        public RoleConfig RoleConfig { get; private set; }
        public AthleteConfig AthleteConfig { get; private set; }
        public PitchDefinitions PitchDefinitions { get; private set; }
        public PitchingTargetZone PitchingTargetZone { get; private set; }
        public SimFTUEManager FTUEManager { get; private set; }
        public SimStatsManager StatsManager { get; private set; }
        public SimMinorAchievementsManager MinorAchievementsManager { get; private set; }
        public GameActionFlow LastCriticalPoint { get; private set; }
        /// <summary>
        /// Starts as null, so readers must handle the case where it has not been set yet.
        /// </summary>
        public GameActionFlow CriticalPointAfterManualControl { get; private set; } = null;
        public BallConfig BallConfig { get; private set; }
        public BatConfig Bat { get; private set; }
        public FieldConfig FieldConfig { get; }
        public string LogOutputFolderPath { get; }
        public string LogOutputRoundFolderPath { get; }
        public string RelativePathToAiConfigFile { get; }

        public int CurrentActionCount { get; private set; }

        public int RunsAtStartOfRound { get; private set; }
        public int OutsAtStartOfRound { get; private set; }

        public List<SimAthlete> RunnersHomeThisRound { get; private set; }
        public SharedObjectId FielderForManualThrow { get; private set; }

        public SharedObjectId PrevFielderForManualThrow { get; private set; }

        public bool RunningActionSimAfterManualControl { get; private set; } = false;

        /// <summary>
        /// Each of these dictionaries holds at most one entry per agent id, and a second assignment
        /// to the same key replaces the first.
        /// </summary>
        public Dictionary<SharedObjectId, SharedObjectId> RunnersForControlledRunToBase { get; private set; }
        public Dictionary<SharedObjectId, SharedObjectId> RunnersForControlledReturnToBase { get; private set; }
        public Dictionary<SharedObjectId, SharedObjectId> FieldersForControlledThrowToBase { get; private set; }

        public Dictionary<SharedObjectId, PlateId> CanRunToBaseOnReturn { get; private set; }
        public Dictionary<SharedObjectId, PlateId> BlockReturnToBaseOnRun { get; private set; }
        private List<SharedObjectId> m_forwardRunners;

        /// <summary>
        /// Unlike the dictionaries above, each agent maps to a list, so it can hold several plates.
        /// </summary>
        private Dictionary<SharedObjectId, List<PlateId>> m_skipAgentsRunToPlates;

        /// <summary>
        /// The callbacks are stored as fields of the delegate types declared at the end of the
        /// class.
        /// </summary>
        private ActionSim.StartServerTimerDelegate m_serverTimerDelegate;
        private ActionSim.RequestRunOnNewThread m_requestRunOnThreadCallback;

        private DateTime m_lastAIConfigModificationTime;

        private SharedObjectId nextObjectId;

        private float SavedRunnersTime { get; set; }

        /// <summary>
        /// Holds a data state per runner id, stored next to SavedRunnersTime.
        /// </summary>
        private Dictionary<SharedObjectId, Game.SimAthleteDataState> SavedRunners { get; set; }

        public MatchDataState MatchDataState { get; protected set; }
        public PitchAndBatResult PitchAndBatResult { get; protected set; }
        public SoaxManager AiManager { get; protected set; }
        public OnlineMessageHandlerServer MessageHandler { get; protected set; }
        public DatabaseComponent DatabaseComponent { get; protected set; }
        public OnlineFastRandom Random { get; }
        public GameEventManager GameEventManager { get; protected set; }

        public BaseballEventArgs.BallPitchArgs PitchState { get; set; }
        public BaseballEventArgs.BallHitArgs HitState { get; set; }

        public bool RunningActionSimulation { get; set; }
        public bool SimulationMarkedForEnd { get; protected set; }

        public float CurrentSimulationTime { get; protected set; }
        public float LastTimePassed { get; protected set; }
        private float StoredSimTime { get; set; }

        public SimStateBase CurrentState { get; protected set; }

        #endregion

        /// <summary>
        /// Takes the action to run; where and when it runs depends on the handler that is supplied.
        /// </summary>
        public delegate void RequestRunOnNewThread(Action actionToRun);

        /// <summary>
        /// Takes a duration and a completion callback and returns the SystemTimer it creates.
        /// </summary>
        public delegate SystemTimer StartServerTimerDelegate(float duration, SystemTimer.SystemTimerCallback onComplete);
    }
}
