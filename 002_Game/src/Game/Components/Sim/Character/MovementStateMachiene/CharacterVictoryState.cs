/*
 * Implements the victory movement state directly as a component instead of deriving from
 * CharacterMovementState. Entering the state records the entry time and current rotation, and on
 * the server also runs the state RPC with the last change key. On clients, each update turns the
 * character from that recorded rotation toward the horizontal camera-to-character direction over
 * m_lerpTime.
 */
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using UserInterface.HUD;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class CharacterVictoryState : Component, IMovementState, TORBELIX.ISimObject
    {
        /// <summary>
        /// Set on entry and used as the start of the rotation blend.
        /// </summary>
        public Time m_timeOfStateEnter = Time.Zero;
        /// <summary>
        /// Blend duration; once it has elapsed the character holds the target rotation.
        /// </summary>
        public Time m_lerpTime = Time.FromSeconds(0.3f);
        public Quaternion m_startRotation;

        public bool IsServerAuthorative
        {
            get { return true; }
        }

        public DBGame.MovementStateType Key
        {
            get { return DBGame.MovementStateType.Victory; }
        }

        public MovementStateMachine StateManager
        {
            get;
            set;
        }

        public SharedMovementData SharedStateData
        {
            get;
            set;
        }

        public MovementNetworkDataBuffer NetworkDataBuffer
        {
            get;
            set;
        }

        public NetworkConnectionTracker ConnectionTracker
        {
            get;
            set;
        }

        /// <summary>
        /// Every instance reports 0.
        /// </summary>
        public int GetInstanceID()
        {
            return 0;
        }

        public void OnEnterState(bool HasAuthority, IMovementState previousState)
        {
            m_timeOfStateEnter = World.TotalTime;
            m_startRotation = GameObject.WorldRotation;

            if (World.IsServer == true)
            {
                RPCUpdateServerState(SharedStateData.m_lastServerChangeKey);
            }
        }

        /// <summary>
        /// Leaves the rotation as it was when the state ends.
        /// </summary>
        public void OnExitState(bool HasAuthority) { }

        public void OnUpdateState(bool HasAuthority, float deltaTime)
        {
            if (World.IsServer == false)
            {
                // Heights are removed so the character turns only around the vertical axis; a zero
                // direction, with camera and character at the same XZ spot, falls back to
                // Vector3.Front.
                Vector3 dir = GameObject.WorldPosition.WithY(0) - World.MainCamera.GameObject.WorldPosition.WithY(0);
                if (dir.IsZero) { dir = Vector3.Front; }
                Quaternion toRotation = Quaternion.LookRotation(dir.GetNormalized(), Vector3.Up);

                // Elapsed fraction clamped to 0..1, e.g. 0.15 s after entry with the 0.3 s blend
                // gives 0.5, halfway between the start and target rotations.
                float perc = GameMath.Clamp01((World.TotalTime - m_timeOfStateEnter) / m_lerpTime);
                toRotation = Quaternion.Slerp(m_startRotation, toRotation, perc);

                StateManager.SetWorldRotation(toRotation);
                // The rotation is written both through the state machine and to the game object
                // directly.
                GameObject.WorldRotation = toRotation;
            }
        }

        /// <summary>
        /// Accepts every state, so this state never blocks a switch.
        /// </summary>
        public bool ShouldSwitchAndPerformRemoteCall(IMovementState state) { return true; }

        [Remote(RemoteAttribute.Permission.Owner, RemoteAttribute.Permission.Server, true)]
        public void RPCUpdateServerState(byte severChangeKey, RemoteSource source = null)
        {
            if (this.RemoteCall(logging: true).CheckAndInvoke())
                return;

            if (!StateManager.NetworkAuthority.RPCHasAuthority(source))
                return;

            if (World.IsServer())
            {
                // The switch happens only when the state machine allows it and the change key is
                // valid.
                if (!StateManager.ShouldSwitchAndPerformRemoteCall(this) || !StateManager.IsValidInput(severChangeKey)) return;

                StateManager.ChangeState(Key);
            }
        }
    }
}
