/*
 * Holds the character in the intro movement state for a fixed two seconds, then, on the side with
 * authority, switches to Airborne. It implements IMovementState directly instead of deriving from
 * CharacterMovementState, so it has no movement simulation or RPC. The state machine links itself
 * in through the properties at the end.
 */
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using TORBELIX.sim;


namespace Game.Components.Sim.Character.MovementStateMachiene
{
    [AspectComponent]
    public class CharacterIntroState : Component, IMovementState
    {
        /// <summary>
        /// The fixed length of the state; it is added to the world time on entry.
        /// </summary>
        private Time TimeSpentInState { get; } = Time.FromSeconds(2);
        private Time endTime = Time.Zero;
        public bool IsServerAuthorative => false;

        public DBGame.MovementStateType Key => DBGame.MovementStateType.Intro;

        public void OnEnterState(bool HasAuthority, IMovementState previousState)
        {
            // The deadline is set on every entry, so re-entering restarts the full two seconds.
            endTime = World.TotalTime + TimeSpentInState;
        }

        public void OnExitState(bool HasAuthority)
        { }

        public void OnUpdateState(bool HasAuthority, float deltaTime)
        {
            // Only the side with authority switches out; other peers just wait for the state
            // change.
            if (HasAuthority)
            {
                // The comparison is strict. Entering at 10 s means the switch happens on the first
                // update after 12 s, not at exactly 12 s.
                if (World.TotalTime > endTime)
                {
                    StateManager.ChangeState(DBGame.MovementStateType.Airborne);
                }
            }

        }

        public bool ShouldSwitchAndPerformRemoteCall(IMovementState state)
        {
            return true;
        }

        /// <summary>
        /// These are assigned from outside. StateManager must be set before an update with
        /// authority reaches its deadline.
        /// </summary>
        public MovementStateMachine StateManager { get; set; }
        public SharedMovementData SharedStateData { get; set; }
        public MovementNetworkDataBuffer NetworkDataBuffer { get; set; }
        public NetworkConnectionTracker ConnectionTracker { get; set; }
    }


}
