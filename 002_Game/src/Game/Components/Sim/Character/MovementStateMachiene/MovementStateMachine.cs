/*
 * Component that runs a character's movement modes as a keyed table of state objects and switches
 * between them under network authority. AddState registers states; it sets up the shared movement
 * data first and hands that data, the manager and the network helpers to each state. Each tick,
 * UpdateState runs from OnUpdate or OnConstantUpdate, depending on RunOnUpdate. It enters the
 * first state once, then updates the current state. On a passive client it first follows the
 * network buffer's mode outright; with authority it adopts that mode only when a
 * server-authoritative state is involved. The position setters keep the shared data, the spatial
 * object and the character controller in step.
 */
using Ixtarex.Engine;
using TORBELIX;
using TORBELIX.sim;
using Ixtarex.Engine.PhysX;
using Game.Components.Online.OptionalSynchronization;
using Game.Components.Online;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class MovementStateMachine : Component
    {
        public delegate void MoveCharacterEvent(Vector3 newWorldPos);
        /// <summary>
        /// Raised by SetCharacterPositionInternal on every call with the new world position, even
        /// when that position matches the stored one.
        /// </summary>
        public event MoveCharacterEvent OnMoveCharacter;
        /// <summary>
        /// Called after a switch with the previous state, which is null when the old key had no
        /// registered state, and then the new state.
        /// </summary>
        public Action<IMovementState, IMovementState> OnStateChange;
        /// <summary>
        /// Shared with every registered state; OnSetup creates it unless it was assigned
        /// beforehand.
        /// </summary>
        public SharedMovementData m_stateSharedData;

        /// <summary>
        /// State object for the current key, or null when that key has no registered state.
        /// </summary>
        public IMovementState CurrentState
        {
            get
            {
                IMovementState state;

                if (StateList.TryGetValue(m_currentStateKey, out state))
                {
                    return state;
                }

                return null;
            }
        }

        /// <summary>
        /// Picks the clock. True runs UpdateState from OnUpdate with the frame delta; false runs it
        /// from OnConstantUpdate with the fixed delta; it never runs from both.
        /// </summary>
        public bool RunOnUpdate { get; set; } = false;

        protected GameplaySessionComponent m_gamePlaySession;
        protected SpatialObject m_spacialObject;
        protected CharacterControllerComponent m_cctComponent;
        protected bool m_isSetup = false;
        protected bool m_isFirstStateEntered = false;

        protected DBGame.Database m_gameDatabase;
        protected MovementNetworkDataBuffer m_networkDataBuffer;
        protected NetworkConnectionTracker m_connectionTracker;

        protected DBGame.MovementStateType m_currentStateKey;
        protected Dictionary<DBGame.MovementStateType, IMovementState> StateList { get; set; }

        protected INetworkAuthorityDefiner m_NetworkAuthorityDefiner;

        public DBGame.MovementStateType CurrentStateKey
        {
            get { return m_currentStateKey; }
        }

        public GameplaySessionComponent GamePlaySession
        {
            get
            {
                // Looked up on first use and cached. A null lookup is retried on the next access,
                // and the other lazy getters below work the same way.
                if (m_gamePlaySession == null)
                {
                    m_gamePlaySession = World.GetGlobalComponent<GameplaySessionComponent>();
                }

                return m_gamePlaySession;
            }
        }
        public MovementNetworkDataBuffer NetworkDataBuffer
        {
            get
            {
                if (m_networkDataBuffer == null)
                {
                    m_networkDataBuffer = GetComponent<MovementNetworkDataBuffer>();
                }

                return m_networkDataBuffer;
            }
        }

        public NetworkConnectionTracker ConnectionTracker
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

        public INetworkAuthorityDefiner NetworkAuthority
        {
            get
            {
                if (m_NetworkAuthorityDefiner == null)
                {
                    m_NetworkAuthorityDefiner = GameObject.GetComponent(typeof(INetworkAuthorityDefiner)) as INetworkAuthorityDefiner;
                }

                return m_NetworkAuthorityDefiner;
            }
        }

        public CharacterControllerComponent CharacterController
        {
            get
            {
                if (m_cctComponent == null)
                {
                    m_cctComponent = GetComponent<CharacterControllerComponent>();
                }

                return m_cctComponent;
            }
        }

        public bool HasAuthority
        {
            get
            {
                // No authority definer on the game object means no authority.
                return NetworkAuthority?.HasAuthority ?? false;
            }
        }

        public bool IsGrounded
        {
            get
            {
                bool isCurrentStateGround = CurrentStateKey == DBGame.MovementStateType.Ground_Idle || CurrentStateKey == DBGame.MovementStateType.Ground_Move;
                bool isCurrentStateRagdoll = CurrentStateKey == DBGame.MovementStateType.Ragdoll;

                // Ragdoll counts as grounded alongside the two ground states.
                return isCurrentStateGround || isCurrentStateRagdoll;
            }
        }

        public SpatialObject SpacialObjectLink
        {
            get
            {
                if (m_spacialObject == null)
                {
                    m_spacialObject = GetComponent<SpatialObject>();
                }

                return m_spacialObject;
            }
        }


        #region BASIC FUNCTIONS
        /// <summary>
        /// Switches only to a registered key and ignores unknown keys. Exit runs on the old state
        /// before enter runs on the new one, and the key and OnStateChange update last, so during
        /// OnEnterState CurrentStateKey still names the old state.
        /// </summary>
        public void ChangeState(DBGame.MovementStateType newStateKey)
        {
            if (m_currentStateKey.Equals(newStateKey))
            {
                return;
            }

            //if current state is ragdoll, ignore any state change
            if (m_currentStateKey == DBGame.MovementStateType.Ragdoll)
            {
                return;
            }

            IMovementState state;
            if (StateList.TryGetValue(newStateKey, out state))
            {
                IMovementState previousState;
                if (StateList.TryGetValue(m_currentStateKey, out previousState))
                {
                    previousState.OnExitState(HasAuthority);
                }

                state.OnEnterState(HasAuthority, previousState);

                m_currentStateKey = newStateKey;

                OnStateChange?.Invoke(previousState, state);
            }
        }

        /// <summary>
        /// Returns true only for a registered target, and only when the target or the current state
        /// is server-authoritative. UpdateActiveClient uses this to decide whether the buffered
        /// network mode overrides local control.
        /// </summary>
        public bool CheckForServerAuthoritiveStateChange(DBGame.MovementStateType newStateKey)
        {
            IMovementState state = null;

            if (StateList.TryGetValue(newStateKey, out state))
            {
                if (state.IsServerAuthorative)
                {
                    return true;
                }

                if (CurrentState.IsServerAuthorative)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs OnSetup first so the shared data exists before it is handed to the state. A key
        /// already present is ignored, and the new state is then left unwired. The first state
        /// added becomes current, using the state's own Key rather than the Key argument.
        /// </summary>
        public void AddState(DBGame.MovementStateType Key, IMovementState state)
        {
            if (!m_isSetup)
            {
                OnSetup();
            }

            if (StateList == null)
            {
                StateList = new Dictionary<DBGame.MovementStateType, IMovementState>();
            }

            if (!StateList.ContainsKey(Key))
            {
                StateList.Add(Key, state);
                state.StateManager = this;
                state.SharedStateData = m_stateSharedData;
                state.NetworkDataBuffer = NetworkDataBuffer;
                state.ConnectionTracker = ConnectionTracker;

                if (StateList.Count == 1)
                {
                    m_currentStateKey = state.Key;
                }
            }
        }

        public void AddState(IMovementState state)
        {
            AddState(state.Key, state);
        }

        /// <summary>
        /// Returns the first registered state of type T in dictionary enumeration order, or null
        /// when none matches.
        /// </summary>
        public T GetState<T>() where T : class
        {
            return StateList.FirstOrDefault(x => x.Value is T).Value as T;
        }
        #endregion

        #region ENGINE OVERRIDES
        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnPostStart()
        {
            base.OnPostStart();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            if (RunOnUpdate)
            {
                UpdateState(World.DeltaTime);
            }
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            if (!RunOnUpdate)
            {
                UpdateState(World.ConstantDeltaTime);
            }
        }
        #endregion
        /// <summary>
        /// On the first call this enters the initial state with no previous state; later entries
        /// happen through ChangeState.
        /// </summary>
        public void UpdateState(Ixtarex.Engine.Time deltaTime)
        {
            if (!m_isFirstStateEntered)
            {
                m_isFirstStateEntered = true;

                IMovementState state;
                if (StateList.TryGetValue(m_currentStateKey, out state))
                {
                    state.OnEnterState(HasAuthority, null);
                }
            }

            // The authority flag is read again on each call, so a change of authority switches
            // branches on the next tick.
            if (HasAuthority)
            {
                UpdateActiveClient(deltaTime);
            }
            else
            {
                UpdatePassiveClient(deltaTime);
            }
        }

        /// <summary>
        /// Virtual so a subclass can replace the rule; by default the current state judges the
        /// proposed state.
        /// </summary>
        public virtual bool ShouldSwitchAndPerformRemoteCall(IMovementState state)
        {
            //No state logged
            if (DBGame.MovementStateType.Unknown.Equals(CurrentStateKey))
            {
                return true;
            }
            else
            {
                return CurrentState.ShouldSwitchAndPerformRemoteCall(state);
            }
        }

        /// <summary>
        /// Accepts input only when its key equals the last server change key in the shared data:
        /// for example, 7 against a stored 7 passes, and 6 does not.
        /// </summary>
        public virtual bool IsValidInput(byte serverChangeKey)
        {
            if (serverChangeKey != m_stateSharedData.m_lastServerChangeKey)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves the tracked position first, then teleports the character controller to the same
        /// point with GetFeetOffset() added to Y.
        /// </summary>
        public virtual void SetWorldPosition(Vector3 newPosition)
        {
            SetCharacterPositionInternal(newPosition);
            CharacterController.Teleport(new Vector3(newPosition.X, newPosition.Y + CharacterController.GetFeetOffset(), newPosition.Z));
        }

        /// <summary>
        /// This and SetWorldVelocity do nothing until the shared data exists.
        /// </summary>
        public virtual void SetWorldRotation(Quaternion newRotation)
        {
            m_stateSharedData?.m_currentRelativePosition.SetWorldRotation(newRotation);
        }

        public virtual void SetWorldVelocity(Vector3 newVelocity)
        {
            m_stateSharedData?.m_currentRelativePosition.SetWorldVelocity(newVelocity);
        }

        /// <summary>
        /// Past and current positions update only when the position actually changes, so an
        /// unchanged call keeps the earlier past position. The spatial object and OnMoveCharacter
        /// are updated on every call.
        /// </summary>
        public void SetCharacterPositionInternal(Vector3 newPosition)
        {
            if ((m_stateSharedData != null) && m_stateSharedData.m_currentRelativePosition.m_localPosition != newPosition)
            {
                // Past takes the current record before the current one is moved, which gives
                // RecordLastValidStandPos the prior position.
                m_stateSharedData.m_pastRelativePosition = m_stateSharedData.m_currentRelativePosition;
                m_stateSharedData.m_currentRelativePosition.SetWorldPosition(newPosition);

                // Only the server keeps a last valid stand position.
                if (SceneExtentions.IsServer(World))
                {
                    m_stateSharedData.RecordLastValidStandPos();
                }
            }

            SpacialObjectLink.SetWorldPosition(newPosition);

            OnMoveCharacter?.Invoke(newPosition);
        }

        /// <summary>
        /// Safe to call more than once. The first call fetches the database and, unless
        /// m_stateSharedData was already assigned, creates the shared data and sets it up against
        /// this component.
        /// </summary>
        protected void OnSetup()
        {
            if (m_isSetup)
            {
                return;
            }

            m_isSetup = true;
            m_gameDatabase = World.GetDatabaseGame();

            if (m_stateSharedData == null)
            {
                m_stateSharedData = new SharedMovementData();
                m_stateSharedData.Setup(this);
            }
        }

        protected void UpdatePassiveClient(Ixtarex.Engine.Time deltaTime)
        {
            // A passive client takes whatever mode the network buffer holds, subject to
            // ChangeState's own rules such as the Ragdoll lock.
            ChangeState(NetworkDataBuffer.ActiveMovementMode);
            CurrentState?.OnUpdateState(HasAuthority, deltaTime.Seconds);
        }

        protected void UpdateActiveClient(Ixtarex.Engine.Time deltaTime)
        {
            // With authority, local states drive switches, and the buffered mode is adopted only
            // when a server-authoritative state is involved.
            if (CheckForServerAuthoritiveStateChange(NetworkDataBuffer.ActiveMovementMode))
            {
                ChangeState(NetworkDataBuffer.ActiveMovementMode);
            }

            // Null-conditional because the current key may have no registered state.
            CurrentState?.OnUpdateState(HasAuthority, deltaTime.Seconds);
        }
    }
}
