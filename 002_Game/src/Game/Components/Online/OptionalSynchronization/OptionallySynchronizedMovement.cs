/*
 * Generic base classes for values that can be sent over the network on demand. Assigning Value
 * marks the property WasSynced, and the movement subclass also creates a snapshot on clients for
 * every assignment. ValueByteArray serializes through the data's ToByteStream and deserializes
 * through its FromByteStream. Subclasses supply the key, cost, send check, data update and
 * snapshot logic. Collaborators are looked up lazily through ParentObject or World.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Game.Components.Sim.Character.MovementStateMachiene;
using DBGame;

namespace Game.Components.Online.OptionalSynchronization
{
    [FastAccess(false)]
    public abstract class OptionallySynchronizedProperty<TData> : IOptionallySynchronizedComponent where TData : IDataSync
    {
        protected TData _value;
        public abstract MovementSyncOptions Key { get; }
        public bool WasSynced { get; set; }

        public virtual void AfterNewDataSynced() { }
        /// <summary>
        /// Reused list: the getter returns the same instance every time, so a caller holding an
        /// earlier result sees it cleared and refilled.
        /// </summary>
        private List<byte> _output = new List<byte>();
        public List<byte> ValueByteArray
        {
            get
            {
                _output.Clear();
                Value?.ToByteStream(_output);
                return _output;
            }
            set
            {
                // FromByteStream is called on the existing instance, so incoming bytes are ignored
                // while Value is null.
                if (Value != null)
                {
                    Value = (TData)Value.FromByteStream(value);
                }
            }
        }

        /// <summary>
        /// Converts the property to its data; a null property throws when Value is read.
        /// </summary>
        public static implicit operator TData(OptionallySynchronizedProperty<TData> value)
        {
            return value.Value;
        }

        public virtual TData Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                WasSynced = true;
            }
        }
    }

    public abstract class OptionallySynchronizedMovementProperty<TMovementData> : OptionallySynchronizedProperty<TMovementData>, IOptionallySynchronizedMovementProperty where TMovementData : IDataSync
    {
        #region member functions
        public abstract int SyncCost();

        public abstract bool CanSendData();

        public abstract void UpdateData();
        
        public abstract void CreateSnapshot();

        public override TMovementData Value
        {
            get
            {
                return base.Value;
            }

            // The server only records the value; clients also create a snapshot from it.
            set
            {
                base.Value = value;
                if (!World.IsServer())
                {
                    CreateSnapshot();
                }
            }
        }
        #endregion


        #region protected members
        protected NetworkConnectionTracker m_connectionTracker = null;
        protected TORBELIX.sim.Player m_player = null;
        protected GameplaySessionComponent m_gameplaySession = null;
        protected MovementNetworkDataBuffer m_movementNetworkDataBuffer = null;
        protected MovementStateMachine m_movementStateMachine = null;
        
        #endregion

        #region properties
        /// <summary>
        /// Depends on ParentObject being set before any lookup that goes through World.
        /// </summary>
        public World World { get { return ParentObject.World; } }
        public GameObject ParentObject { get; set; }


        protected NetworkConnectionTracker ConnectionTracker
        {
            get
            {
                if (m_connectionTracker == null)
                {
                    m_connectionTracker = World.GetGlobalComponent<NetworkConnectionTracker>();
                }
                return m_connectionTracker;
            }
        }

        protected TORBELIX.sim.Player TargetPlayer
        {
            get
            {
                if (m_player == null)
                {
                    m_player = ParentObject.GetComponent<TORBELIX.sim.Player>();
                }
                return m_player;
            }
        }

        protected GameplaySessionComponent GameplaySession
        {
            get
            {
                if (m_gameplaySession == null)
                {
                    m_gameplaySession = World.GetGlobalComponent<GameplaySessionComponent>();
                }
                return m_gameplaySession;
            }
        }

        protected MovementNetworkDataBuffer MovementBuffer
        {
            get
            {
                if (m_movementNetworkDataBuffer == null)
                {
                    m_movementNetworkDataBuffer = ParentObject.GetComponent<MovementNetworkDataBuffer>();
                }
                return m_movementNetworkDataBuffer;
            }
        }

        protected MovementStateMachine StateMachine
        {
            get
            {
                if (m_movementStateMachine == null)
                {
                    m_movementStateMachine = ParentObject.GetComponent<MovementStateMachine>();
                }
                return m_movementStateMachine;
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Returns true for every connection, whatever its state.
        /// </summary>
        public bool SynchronizeForConnection(Connection connection)
        {
            return true;
        }
        #endregion
    }
}
