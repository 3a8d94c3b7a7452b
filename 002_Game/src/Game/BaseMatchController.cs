/*
 * Base component for a match controller. Init adds a game event manager to the world with its own
 * new storage, registers each game event index in the caller's snapshot, and attaches the pitch
 * definition and target zone singletons. Derived classes supply the deployment type and state
 * timing, build the field through CreateField, and mark configuration done with
 * ConfigurationComplete. Teardown is split between two methods: OnStop removes the event manager
 * and clears the reference, so OnDestroy removes it only when OnStop has not. The manager's
 * no-listener callback clears balls on the server when a strike event goes unheard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Console;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
    public abstract class BaseMatchController : Component
    {
        /// <summary>
        /// Coarse progress of match configuration. It starts Uninitialised, and this class only
        /// ever moves it to Complete, through ConfigurationComplete.
        /// </summary>
        public enum ConfigurationStatus
        {
            Uninitialised,
            Running,
            Complete,
            Failed
        }

        /// <summary>
        /// A setup step with prerequisites. It holds the delegate that does the work and the tasks
        /// it requires, and reports its outcome through CurrentStatus, which only the task itself
        /// can change.
        /// </summary>
        public class SetupTask
        {
            public enum Status
            {
                InvalidSetup,
                NotStarted,
                Running,
                Failed,
                /// <summary>
                /// Kept apart from Failed, though HasFailed treats both values as failure.
                /// </summary>
                RequirementFailed,
                Complete
            }

            /// <summary>
            /// Runs one setup step and returns the status that step reached.
            /// </summary>
            public delegate Status SetupDelegate();

            private Status m_status = Status.NotStarted;

            private SetupDelegate m_runSetup;

            private SetupTask[] m_requiredTasks;

            public Status CurrentStatus
            {
                get { return m_status; }
                private set { m_status = value; }
            }

            public bool HasFailed
            {
                get
                {
                    return CurrentStatus == Status.Failed || CurrentStatus == Status.RequirementFailed;
                }
            }

            public bool HasCompleted
            {
                get { return CurrentStatus == Status.Complete; }
            }

            /// <summary>
            /// Because of params, a task built with no prerequisites gets an empty array, not null.
            /// </summary>
            public SetupTask(SetupDelegate runSetup, params SetupTask[] requiredTasks)
            {
                m_runSetup = runSetup;
                m_requiredTasks = requiredTasks;
            }
        }

        /// <summary>
        /// Write-only from outside, through PlayerProfileLatencyThreshold.
        /// </summary>
        long m_playerProfileLatencyThreshold;
        /// <summary>
        /// Protected so derived controllers can move the status through its other states.
        /// </summary>
        protected ConfigurationStatus m_configurationStatus = ConfigurationStatus.Uninitialised;


        /// <summary>
        /// These prefab and path settings are filled through the write-only setters in the Config
        /// region and can be read only inside this class. CreateField reads m_fieldTemplatesPath.
        /// </summary>
        string m_ballPrefab;
        string m_characterPrefab;
        string m_batPrefab;
        string m_umpirePrefab;
        string m_hitTargetPrefab;
        string m_superTargetPrefab;
        string m_fieldTemplatesPath;

        List<SetupTask> m_setupTasks;

        private PitchDefinitions m_pitchDefinitions;
        private PitchingTargetZone m_pitchingTargetZone;

        private DateTime m_playerConfigStartTime;
        public long PlayerProfileLatencyThreshold { set { m_playerProfileLatencyThreshold = value; } }


        public abstract DeploymentType DeploymentType
        {
            get;
        }

        public abstract float TimeInCurrentGameState
        {
            get;
        }

        private GameEventManagerComponent m_gameEventManager;

        public GameEventManagerComponent GameEventManager
        {
            get { return m_gameEventManager; }
            protected set { m_gameEventManager = value; }
        }

        #region Config

        /// <summary>
        /// The FileName filter limits this value to .tx file names.
        /// </summary>
        [FileName("filter:*.tx")]
        public string BallPrefab { set { m_ballPrefab = value; } }

        [FileName("filter:*.tx")]
        public string CharacterPrefab { set { m_characterPrefab = value; } }

        [FileName("filter:*.tx")]
        public string BatPrefab { set { m_batPrefab = value; } }

        [FileName("filter:*.tx")]
        public string UmpirePrefab { set { m_umpirePrefab = value; } }

        [FileName("filter:*.tx")]
        public string HitTargetPrefab { set { m_hitTargetPrefab = value; } }

        [FileName("filter:*.tx")]
        public string SuperTargetPrefab { set { m_superTargetPrefab = value; } }

        public string  FieldTemplatesPath { set { m_fieldTemplatesPath = value; } }

        private ActionPhaseTimelineConfiguration m_timelineConfiguration;
        public ActionPhaseTimelineConfiguration TimelineConfiguration { set { m_timelineConfiguration = value; } }

        public BatConfig Bat { get; protected set; }

        public BatConfig PracticeBat { get; protected set; }

        public RoleConfig RoleConfig { get; protected set; }
        public FieldConfig FieldConfig { get; protected set; }
        #endregion

        #region Properties
        public PitchingTargetZone PitchingTargetZone
        {
            get { return m_pitchingTargetZone; }
        }

        public bool Configured
        {
            get;
            private set;
        }

        public PitchDefinitions PitchDefinitions
        {
            get { return m_pitchDefinitions; }
        }
        #endregion

        #region Engine functions

        public override void OnUpdate()
        {
        }

        /// <summary>
        /// GameEventManager, PitchDefinitions and PitchingTargetZone stay null until this runs,
        /// unless a derived class sets GameEventManager itself.
        /// </summary>
        public virtual void Init()
        {
            World world = Owner.World;
            m_gameEventManager = (GameEventManagerComponent)world.AddComponent(typeof(GameEventManagerComponent));
            m_gameEventManager.Storage = new GameEventStorage();
            m_gameEventManager.noListenersAttachedToFiredGameEvent += OnNoListenersAttachedToFiredGameEvent;

            // The indices come from a snapshot, so indices added to the caller after this loop are
            // not registered on the manager.
            foreach (int gameEventIndex in EntityBase.GameEventCaller.GetIndexSnapshot(true))
            {
                m_gameEventManager.RegisterIndex(gameEventIndex);
            }

            // The two singletons are cached here for the read-only PitchDefinitions and
            // PitchingTargetZone properties.
            m_pitchDefinitions = world.AttachSingleComponent<PitchDefinitions>();
            m_pitchingTargetZone = world.AttachSingleComponent<PitchingTargetZone>();
        }

        public override void OnStop()
        {
            // Don't destroy if we've freed the EntityID or it will crash on stop.
            if (Owner.EntityID != EntityBase.InvalidEntityId)
            {
                // Clearing the field after removal makes OnDestroy skip its own removal, so the
                // manager is not removed twice.
                Utils.World.TryRemoveSingletonComponent(m_gameEventManager);
                m_gameEventManager = null; // stop event system
            }
        }

        // Called by derived class to stop ConfigurationStatus from being stuck at running.
        protected void ConfigurationComplete()
        {
            m_configurationStatus = ConfigurationStatus.Complete;
        }

        /// <summary>
        /// Removes the event manager only if OnStop has not already done so and the owner still has
        /// a world. The reference is cleared either way.
        /// </summary>
        protected override void OnDestroy()
        {
            if (m_gameEventManager != null)
            {
                if (Owner.World != null)
                {
                    Owner.World.RemoveComponent(m_gameEventManager);
                }

                m_gameEventManager = null;
            }
        }

        /// <summary>
        /// Adds a FieldManager to the world and gives it a FieldConfig whose sticker path is set
        /// before the stadium is loaded. fieldDataState may be left null.
        /// </summary>
        protected virtual void CreateField(DB.Stadium.ID stadiumToLoad, FieldDataState fieldDataState = null)
        {
            FieldManager fieldManager = (FieldManager)Owner.World.AddComponent(typeof(FieldManager));

            // This is plain concatenation with no separator added. A folder of "Templates/" and a
            // path of "Field" give "Templates/Field".
            var fullPath = GameDefinesV2.TemplatesFolder + m_fieldTemplatesPath;

            var fieldConfig = (FieldConfig)fieldManager.AddComponent(typeof(FieldConfig));
            fieldConfig.StickerTemplatesPath = fullPath;

            fieldManager.LoadField(stadiumToLoad, fieldDataState);
        }

        /// <summary>
        /// Runs when an event fires with no listeners. Only an unheard BallWasStruck matters here.
        /// On the server, the world's MatchController, if one exists, broadcasts ClearBalls. On a
        /// client, or for any other event, nothing happens.
        /// </summary>
        protected virtual void OnNoListenersAttachedToFiredGameEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            if (gameEvent == EntityBase.GameEventCaller[GameEventStorage.EventId.BallWasStruck])
            {
                // clear balls when play begins
                if (Owner.World.IsServer())
                {
                    MatchController mc = Owner.World.SingletonComponent<MatchController>();

                    if (mc != null)
                    {
                        mc.BroadcastVisualEvent(VisualGameEvents.ClearBalls);
                    }
                }
            }
        }

        #endregion
    }
}
