/*
 * Runs the character's fall movement state. On the owning client each update computes an air
 * velocity from the shared movement settings, moves the character, checks for ground, and switches
 * to GroundState on landing. The owning client also reports its position, yaw and last server
 * change key through UpdatePlayerFallPosRPC. The server applies a report only after authority and
 * change-key checks pass. Clients that do not own the character instead interpolate between two
 * buffered network snapshots.
 */
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization;
using Ixtarex.Engine;
using Ixtarex.Logs;
using DBGame;
using TORBELIX.sim;
using Ixtarex.Aspects;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    [AspectComponent]
    public class CharacterFallState : CharacterMovementState
    {
        protected MovementNetworkDataBuffer m_networkDataBuffer;

        /// <summary>
        /// The position is not computed on the server; it comes from the owning client's reports
        /// through UpdatePlayerFallPosRPC.
        /// </summary>
        public override bool IsServerAuthorative => false;
        public override MovementStateType Key => MovementStateType.Fall;
        /// <summary>
        /// Virtual, so a derived state can pick which state UpdateSimPosition switches to on
        /// landing.
        /// </summary>
        public virtual MovementStateType GroundState => MovementStateType.Grounded;
        /// <summary>
        /// These read the shared movement settings on every access, so a change to SharedStateData
        /// takes effect on the next read.
        /// </summary>
        public float MovementSpeed => SharedStateData.m_characterMovement.m_airMaxSpeed;
        public float FootSnapDistance => SharedStateData.m_characterMovement.m_footSnapDistance;
        public float AirFrictionMultiplier => SharedStateData.m_characterMovement.m_airFrictionMultiplier;
        public float Gravity => SharedStateData.m_characterMovement.m_gravity;
        public float CharacterAirAcceleration => SharedStateData.m_characterMovement.m_airAcceleration;
        public uint MaxCollisionResolutionAttempts => SharedStateData.m_characterMovement.m_maxCollisionResolutionAttempts;

        [Remote(RemoteAttribute.Permission.Owner, RemoteAttribute.Permission.Server, false)]
        public void UpdatePlayerFallPosRPC(Vector3 worldPosition, float rotation, byte severChangeKey, RemoteSource context = null)
        {
            // The body runs only when CheckAndInvoke returns false. The packed arguments match the
            // parameters in order, without context.
            if (!this.RemoteCall(true).CheckAndInvoke(new object[] { worldPosition, rotation, severChangeKey }))
            {
                // Calls from a source without authority are dropped before anything else is
                // checked.
                bool hasAuthority = StateManager.NetworkAuthority.RPCHasAuthority(context);
                if((hasAuthority == false))
                {
                    return;
                }

                if (World.IsServer())
                {
                    // Both checks must pass. The state machine must accept switching to this
                    // state, and severChangeKey must pass IsValidInput; otherwise the report is
                    // ignored.
                    if (StateManager.ShouldSwitchAndPerformRemoteCall(this) == false
                        || StateManager.IsValidInput(severChangeKey) == false)
                    {
                        return;
                    }

                    // The state changes first, then position and rotation. The rotation is rebuilt
                    // from the single sent angle in the middle Euler slot, with the other two at
                    // zero.
                    StateManager.ChangeState(Key);
                    StateManager.SetWorldPosition(worldPosition);
                    StateManager.SetWorldRotation(Quaternion.FromEuler(Angle.Zero, Angle.FromDegrees(rotation), Angle.Zero));
                }
            }
        }

        /// <summary>
        /// This state never refuses a switch request.
        /// </summary>
        public override bool ShouldSwitchAndPerformRemoteCall(IMovementState state)
        {
            return true;
        }

        /// <summary>
        /// Uses the air friction multiplier, air acceleration, air max speed and gravity. The third
        /// and fifth arguments are passed as zero.
        /// </summary>
        protected Vector3 CalculateAirVelocity(float delatTime)
        {
            //Velocity is calculated on the global axis so we can use the same functionality for both airborne and on ground states
            Vector3 velocity = CalculateVelocity(delatTime,
                                                SharedStateData.m_currentRelativePosition,
                                                0.0f,
                                                SharedStateData.m_characterMovement.m_airFrictionMultiplier,
                                                0.0f,
                                                SharedStateData.m_isAlive,
                                                SharedStateData.m_movementCommand,
                                                SharedStateData.m_characterMovement.m_airAcceleration,
                                                SharedStateData.m_characterMovement.m_airMaxSpeed,
                                                SharedStateData.m_characterMovement.m_gravity,
                                                SharedStateData.m_currentGround);

            return velocity;

        }

        protected void UpdateSimPosition(Vector3 worldVelocity, Vector3 worldPos, float timeSpan)
        {
            // Moves first, then tests for ground against m_MaxGroundAngle, so the landing check
            // sees the post-move position.
            MoveCharacter(worldVelocity, 0.0f, 0.0f, SharedStateData.m_minMoveDistance, timeSpan);
            bool isOnGround = IsOnGround(SharedStateData.m_MaxGroundAngle);

            // The velocity is stored whether or not the character landed.
            StateManager.SetWorldVelocity(worldVelocity);

            if (isOnGround == true)
            {
                StateManager.ChangeState(GroundState);

                // don't need to send changes to the server as it will detect this itself
            }

        }

        protected override void OnEnterActiveClient(IMovementState previousState)
        {
            base.OnEnterActiveClient(previousState);
            // Reports at once on entry so the server can switch to this state without waiting for
            // the first update.
            SendChangesToServer();
        }

        protected override void OnUpdateActiveClient(float timeSpan)
        {
            base.OnUpdateActiveClient(timeSpan);
            // For now calculate the target velocity with the current time span to that the client updates the players position with the average movement speed
            Vector3 worldVelocity = CalculateAirVelocity(timeSpan);
            SpatialObject spatialObject = GetComponent<SpatialObject>();
            UpdateSimPosition(worldVelocity, spatialObject.WorldPosition,  timeSpan);

            // A report is sent on every active update, including the one where UpdateSimPosition
            // has just switched to GroundState.
            SendChangesToServer();
        }

        protected override void SendChanges()
        {
            // Pitch is read but not sent; only the negated yaw is sent. A yaw of 30 degrees goes
            // out as -30.
            GameObject.WorldRotation.ToYawPitch(out Angle yaw, out Angle pitch);
            UpdatePlayerFallPosRPC(SharedStateData.m_currentRelativePosition.GetWorldPosition(), -yaw.Degrees, SharedStateData.m_lastServerChangeKey);
        }

        protected override void OnUpdatePassiveClient()
        {
            base.OnUpdatePassiveClient();

            // With no usable snapshots both positions stay at the current world position, so the
            // lerp leaves the character in place.
            var serverPosition = GameObject.WorldPosition;
            var nextPosition = serverPosition;
            if (StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1 != null && 
                StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1?.data != null && 
                StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2 != null &&
                StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2?.data != null)
            {

                serverPosition = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1?.data?.Position ?? serverPosition;
                nextPosition = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2?.data?.Position ?? serverPosition;
            }


            // Example: a server position of (0,10,0), a next position of (0,8,0) and an
            // interpolation value of 0.25 give (0,9.5,0).
            var interpolatedPosition = Vector3.Lerp(serverPosition, nextPosition, StateManager.NetworkDataBuffer.InterpolationValue);
            var sendVelocity = CalculateVelocityFromNetworkFrames(serverPosition,
                                                                  nextPosition);

            StateManager.SetWorldPosition(interpolatedPosition);
            StateManager.SetWorldVelocity(sendVelocity);
        }
    }
}
