/*
 * Keeps a standing character on the ground and decides when it leaves that state. The owning
 * client computes ground velocity and moves the character. It then switches to the air state when
 * ungrounded, or to the run state when moving horizontally. Otherwise it sends its yaw to the
 * server by RPC. The server checks authority and the change key before entering this state and
 * applying the yaw. Passive clients interpolate snapshot positions and keep the feet at or above
 * the detected ground.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;

using TORBELIX.sim;
using Game.Components.Online.OptionalSynchronization;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class CharacterStandState : CharacterMovementState
    {
        private const DBGame.MovementStateType AirState = DBGame.MovementStateType.InAir;
        private const DBGame.MovementStateType RunState = DBGame.MovementStateType.OnGround;

        protected MovementNetworkDataBuffer m_networkDataBuffer;
        protected SharedMovementData m_sharedMovementData;

        public override bool IsServerAuthorative { get { return false; } }

        public override DBGame.MovementStateType Key { get { return DBGame.MovementStateType.Grounding; } }

        /// <summary>
        /// The body past the first check runs only when CheckAndInvoke returns false and the source
        /// passes the authority check.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Owner, RemoteAttribute.Permission.Server)]
        public void UpdatePlayerStandPosRPC(float rotation, byte severChangeKey, RemoteSource source = null)
        {
            if (this.RemoteCall(logging: true).CheckAndInvoke(rotation, severChangeKey))
                return;

            if (!StateManager.NetworkAuthority.RPCHasAuthority(source))
                return;

            if (World.IsServer())
            {
                // Rejects the update if the state machine refuses the switch or the change key is
                // not valid; only then are state and yaw applied.
                if (!StateManager.ShouldSwitchAndPerformRemoteCall(this) || !StateManager.IsValidInput(severChangeKey)) return;
                StateManager.ChangeState(Key);
                // Builds a yaw-only rotation from the received degrees, pitch and roll left at
                // zero.
                StateManager.SetWorldRotation(Quaternion.FromEuler(Angle.Zero, Angle.FromDegrees(rotation), Angle.Zero));
            }
        }

        protected Vector3 CalculateGroundVelocity(float timeSpan)
        {
            // Combines the relative position, movement command, alive flag, current ground and the
            // ground acceleration, friction, speed and gravity settings into one velocity.
            return CalculateVelocity(timeSpan, SharedStateData.m_currentRelativePosition, SharedStateData.m_characterMovement.m_minimumMovementSpeed, SharedStateData.m_characterMovement.m_groundFrictionMultiplier, SharedStateData.m_characterMovement.m_groundFrictionMultiplier, SharedStateData.m_isAlive, SharedStateData.m_movementCommand, SharedStateData.m_characterMovement.m_groundAcceleration, SharedStateData.m_characterMovement.m_groundMaxSpeed, SharedStateData.m_characterMovement.m_gravity, SharedStateData.m_currentGround);
        }

        protected void UpdateSimPosition(Vector3 worldVelocity, Vector3 worldPos, float timeSpan)
        {
            // Moves before the ground test so the test sees the new position.
            MoveCharacter(worldVelocity, SharedStateData.m_groundingForce, SharedStateData.m_minGroundingForce, SharedStateData.m_minMoveDistance, timeSpan);
            StateManager.SetWorldVelocity(worldVelocity);
            if(!IsOnGround(SharedStateData.m_MaxGroundAngle))
            {
                StateManager.ChangeState(AirState);
            }
            else
            {
                if(IsMovingXZ())
                {
                    StateManager.ChangeState(RunState);
                }
                else
                {
                    // The stand state is reported to the server only while grounded and not moving
                    // horizontally.
                    SendChangesToServer();
                }
            }
        }

        protected override void SendChanges()
        {
            GameObject.WorldRotation.ToYawPitch(out Angle rot, out Angle dummyy);
            // The yaw is negated before sending, and the server builds its rotation from that
            // negated value.
            UpdatePlayerStandPosRPC(-rot.Degrees, SharedStateData.m_lastServerChangeKey);
        }

        protected override void OnUpdateActiveClient(float timeSpan)
        {
            base.OnUpdateActiveClient(timeSpan);
            Vector3 worldVelocity = CalculateGroundVelocity(timeSpan);
            SpatialObject spatial = GetComponent<SpatialObject>();
            UpdateSimPosition(worldVelocity, spatial.WorldPosition, timeSpan);
        }

        protected override void OnUpdatePassiveClient()
        {
            base.OnUpdatePassiveClient();
            Vector3 previousPos = (StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1?.data?.Position) ?? GameObject.WorldPosition;
            Vector3 nextFramePosition = (StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2?.data?.Position) ?? previousPos;

            Vector3 worldPos = Vector3.Lerp(previousPos, nextFramePosition, StateManager.NetworkDataBuffer.InterpolationValue);
            Vector3 worldVel = CalculateVelocityFromNetworkFrames(previousPos, nextFramePosition);

            GetGroundDetails(worldPos);
            // Raises the interpolated height to at least ground height plus foot offset, e.g.
            // ground 2.0, offset 0.1, interpolated Y 1.95 gives 2.1.
            worldPos.Y = GameMath.Max(SharedStateData.m_currentGround.m_height + SharedStateData.m_footVerticalOffset, worldPos.Y);

            StateManager.SetWorldPosition(worldPos);
            StateManager.SetWorldVelocity(worldVel);
        }
    }
}
