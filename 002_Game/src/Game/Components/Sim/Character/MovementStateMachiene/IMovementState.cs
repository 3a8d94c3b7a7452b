/*
 * One state in a character movement state machine: it has a key and an authority rule, holds
 * references to shared data, the network buffer and the connection tracker, and receives enter,
 * update and exit calls with an authority flag.
 */
using DBGame;
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public interface IMovementState
    {
        bool IsServerAuthorative { get; }
        bool ShouldSwitchAndPerformRemoteCall(IMovementState state);
        MovementStateType Key { get; }
        MovementStateMachine StateManager { get;  set; }
        SharedMovementData SharedStateData { get; set; }
        MovementNetworkDataBuffer NetworkDataBuffer { get; set; }
        NetworkConnectionTracker ConnectionTracker { get; set; }

        void OnEnterState(bool HasAuthority, IMovementState previousState);
        void OnUpdateState(bool HasAuthority, float deltaTime);
        void OnExitState(bool HasAuthority);
    }
}
