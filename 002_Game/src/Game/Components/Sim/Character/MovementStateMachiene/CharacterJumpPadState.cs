/*
 * Launches a character upward from a jump pad by reusing the falling-state behaviour under its own
 * state key, with CHARACTER_FALLING as its GroundState.
 */
using DBGame;
using TORBELIX.sim.DynamicEnvironment;
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;

#pragma warning disable CA1822 // Mark members as static
namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class CharacterJumpPadState : CharacterFallState
    {

        public override bool IsServerAuthorative => false;

        public override DBGame.MovementStateType Key => DBGame.MovementStateType.CHARACTER_JUMPPAD;

        public override DBGame.MovementStateType GroundState => DBGame.MovementStateType.CHARACTER_FALLING;

        public void StartJump(JumpPad jumpPad)
        {
            // The horizontal velocity is kept, and only the vertical part is replaced by the pad's
            // launch speed before the state is entered.
            Vector3 vel = SharedStateData.m_currentRelativePosition.GetworldVelocity();
            vel.Y = jumpPad.Velocity;
            SharedStateData.m_currentRelativePosition.SetWorldVelocity(vel);
            StateManager.ChangeState(Key);
        }
    }
}
