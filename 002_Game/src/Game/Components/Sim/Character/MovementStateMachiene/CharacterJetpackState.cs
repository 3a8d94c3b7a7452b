/*
 * Runs the character's jetpack movement state. On entry the owning client launches the character:
 * it sets a target altitude and an air-time budget from the launch config, replaces the vertical
 * velocity, and may add a directional boost. Each update takes the normal air velocity and adds a
 * push toward the target altitude. It then moves the character and counts down air time. It
 * switches to Fall when air time runs out, or to Grounded when it lands. Position and remaining
 * air time go to the server through UpdatePlayerJetPackPosRPC. Clients that do not own the
 * character interpolate network snapshots and keep the result above the ground.
 */
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using TORBELIX.sim;
using DBGame;



namespace Game.Components.Sim.Character.MovementStateMachiene
{
    [AspectComponent]
    public class CharacterJetpackState : CharacterMovementState
    {
        /// <summary>
        /// Filled in OnCreate from the first launch config in the game database, and read by every
        /// launch and altitude adjustment.
        /// </summary>
        public DBGame.AirLaunchMovementConfig CurrentLaunchConfig;
        protected float m_targetAltitude;
        protected MovementNetworkDataBuffer m_networkDataBuffer;
        protected SharedMovementData m_sharedMovementData;

        /// <summary>
        /// Counted down by the frame time on the active client. On the server it is overwritten by
        /// the value each accepted RPC carries.
        /// </summary>
        protected float m_airTimeRemaining;
        public float AirTimeRemaining => m_airTimeRemaining;
        public override bool IsServerAuthorative => false;
        public override DBGame.MovementStateType Key => DBGame.MovementStateType.Jetpack;
        [Ixtarex.Engine.Remote(RemoteAttribute.Permission.Owner, RemoteAttribute.Permission.Server, false)]
        public void UpdatePlayerJetPackPosRPC(Vector3 worldPosition, float rotation, float airTimeRemaining, byte severChangeKey, RemoteSource source = null)
        {
            if (!this.RemoteCall(true).CheckAndInvoke(new object[] { worldPosition, rotation, airTimeRemaining, severChangeKey }))
            {
                // The checks match the fall state's RPC: no authority, a refused switch, or an
                // invalid change key all drop the report.
                bool hasAuthority = StateManager.NetworkAuthority.RPCHasAuthority(source);
                if ((hasAuthority == false))
                {
                    return;
                }

                if (World.IsServer())
                {
                    if(StateManager.ShouldSwitchAndPerformRemoteCall(this) == false
                        || StateManager.IsValidInput(severChangeKey) == false)
                    {
                        return;
                    }

                    StateManager.ChangeState(Key);
                    StateManager.SetWorldPosition(worldPosition);
                    StateManager.SetWorldRotation(Quaternion.FromEuler(Angle.Zero, Angle.FromDegrees(rotation), Angle.Zero));
                    // The server also takes the client's remaining air time, so the server's state
                    // matches what the client reported.
                    this.m_airTimeRemaining = airTimeRemaining;
                }
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // Always the first entry, so at least one launch config must exist when the component
            // is created.
            CurrentLaunchConfig = World.GetDatabaseGame().m_airLaunchMovementConfigs[0];
        }


        private const DBGame.MovementStateType AirState = DBGame.MovementStateType.Fall;
        private const DBGame.MovementStateType GroundState = DBGame.MovementStateType.Grounded;


        protected void LaunchCharacter(float launchForce, Vector3 worldPos)
        {
            // Example: with a flight height of 5 and a start at Y = 2, the target is 7 when the
            // height is relative and 5 when it is absolute.
            if (CurrentLaunchConfig.m_flightHeightIsAbsolute)
            {
                m_targetAltitude = CurrentLaunchConfig.m_flightHeight;
            }
            else
            {
                m_targetAltitude = worldPos.Y + CurrentLaunchConfig.m_flightHeight;
            }
           
            this.m_airTimeRemaining = CurrentLaunchConfig.m_airTime;

            Vector3 velocity = SharedStateData.m_currentRelativePosition.GetworldVelocity();

            // The vertical speed is replaced by the launch force, not added to it; the horizontal
            // velocity is kept.
            velocity.Y = CurrentLaunchConfig.m_launchForce;

            // The boost applies only while a movement command is active. It adds the command
            // direction scaled by m_directionalBoost.
            if (SharedStateData.m_movementCommand.HasActiveMovementCommand(worldPos))
            {
                velocity += SharedStateData.m_movementCommand.GetMovementDirection(worldPos) * CurrentLaunchConfig.m_directionalBoost;
            }
            SharedStateData.m_currentRelativePosition.SetWorldVelocity(velocity);

        }

        /// <summary>
        /// Computes the same air velocity as the fall state, then applies the jetpack altitude
        /// adjustment on top.
        /// </summary>
        protected Vector3 CalculateGroundVelocity(float timeSpan)
        {
            //Velocity is calculated on the global axis so we can use the same functionality for both airborne and on ground states
            Vector3 velocity = CalculateVelocity(timeSpan,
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

            velocity = ApplyJetpackForce(velocity, 
                                         SharedStateData.m_currentRelativePosition.GetWorldPosition(), 
                                         m_targetAltitude, 
                                         CurrentLaunchConfig.m_heightAdjustForce, 
                                         CurrentLaunchConfig.m_heightAdjustMaxSpeed, 
                                         timeSpan);

            return velocity;
        }

        /// <summary>
        /// Below the target, while rising slower than the max speed, it adds force times time.
        /// Example: Y 4, target 7, velocity 1, force 10, time 0.1 give 2. One step can overshoot
        /// the max: 2.9 becomes 3.9. Above the target, any upward speed is set to zero. At exactly
        /// the target neither rule applies.
        /// </summary>
        protected Vector3 ApplyJetpackForce(Vector3 currentVelocity, Vector3 currentPositiion, float targetHeight, float heightAdjustForce, float heightAdjustmentMaxSpeed, float timeSpan)
        {
            if (currentPositiion.Y < targetHeight
                && currentVelocity.Y < heightAdjustmentMaxSpeed)
            {
                currentVelocity.Y += heightAdjustForce * timeSpan;
            }

            if (currentPositiion.Y > targetHeight
                 && currentVelocity.Y > 0)
            {
                currentVelocity.Y = 0;
            }

            
            return currentVelocity;
        }


        protected void UpdateSimPosition(Vector3 worldVelocity, Vector3 worldPos, float timeSpan)
        {
            MoveCharacter(worldVelocity, 0.0f, 0.0f, SharedStateData.m_minMoveDistance, timeSpan);
            bool isOnGround = IsOnGround(SharedStateData.m_MaxGroundAngle);

            // Air time is counted down after the move. The expiry check below takes priority over
            // the landing check.
            m_airTimeRemaining -= timeSpan;

            // When air time runs out, vertical velocity is zeroed and the state switches to Fall.
            // This branch sends no report.
            if (m_airTimeRemaining < 0)
            {
                worldVelocity.Y = 0;
                StateManager.SetWorldVelocity(worldVelocity);
                StateManager.ChangeState(AirState);
            }
            else if (isOnGround && worldPos.Y > m_targetAltitude)
            {
                worldVelocity.Y = 0;
                StateManager.SetWorldVelocity(worldVelocity);
                StateManager.ChangeState(GroundState);

                SendChangesToServer();
            }
            else
            {
                StateManager.SetWorldVelocity(worldVelocity);

                SendChangesToServer();
            }
        }

        protected override void SendChanges()
        {
            GameObject.WorldRotation.ToYawPitch(out Angle yaw, out Angle pitch);
            // Sends the remaining air time with the position, so the server can carry the same
            // countdown.
            UpdatePlayerJetPackPosRPC(SharedStateData.m_currentRelativePosition.GetWorldPosition(), -yaw.Degrees, m_airTimeRemaining, SharedStateData.m_lastServerChangeKey);
        }

        protected override void OnEnterActiveClient(IMovementState previousState)
        {
            base.OnEnterActiveClient(previousState);

            // The launch happens only on the owning client's entry. Passive entry only runs the
            // base behaviour.
            LaunchCharacter(CurrentLaunchConfig.m_launchForce, SharedStateData.m_currentRelativePosition.GetWorldPosition());
        }

        protected override void OnEnterPassiveClient(IMovementState previousState)
        {
            base.OnEnterPassiveClient(previousState);
        }

        protected override void OnUpdateActiveClient(float timeSpan)
        {
            base.OnUpdateActiveClient(timeSpan);

            // For now calculate the target velocity with the current time span to that the client updates the players position with the average movement speed
            Vector3 worldVelocity = CalculateGroundVelocity(timeSpan);
            SpatialObject so = GetComponent<SpatialObject>();
            UpdateSimPosition(worldVelocity, SharedStateData.m_currentRelativePosition.GetWorldPosition(), timeSpan);
        }

        protected override void OnUpdatePassiveClient()
        {
            base.OnUpdatePassiveClient();
            // If the first snapshot is missing, the current world position is used. If the second
            // is missing, the first is reused, so there is no movement between frames.
            var serverPosition       = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1?.data?.Position ?? GameObject.WorldPosition;
            var nextPosition         = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2?.data?.Position ?? serverPosition;

            var interpolatedPosition = Vector3.Lerp(serverPosition, nextPosition, StateManager.NetworkDataBuffer.InterpolationValue);
            var sendVelocity         = CalculateVelocityFromNetworkFrames(serverPosition,
                                                                          nextPosition);
            GetGroundDetails(interpolatedPosition);
            // The interpolated height is raised to at least ground height plus foot offset.
            // Example: ground 3, offset 0.9 and Y 3.5 become 3.9.
            interpolatedPosition.Y = GameMath.Max(SharedStateData.m_currentGround.m_height + SharedStateData.m_footVerticalOffset, interpolatedPosition.Y);           

            StateManager.SetWorldPosition(interpolatedPosition);
            StateManager.SetWorldVelocity(sendVelocity);
        }

        /// <summary>
        /// Returns the same snapshot interpolation as the passive update, without the ground clamp.
        /// </summary>
        protected Vector3 CalculateInterpolatedNetworkPosition()
        {
            var serverPosition = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1.Value.data?.Position ?? GameObject.WorldPosition;
            var nextPosition = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2.Value.data?.Position ?? serverPosition;

            var interpolatedPosition = Vector3.Lerp(serverPosition, nextPosition, StateManager.NetworkDataBuffer.InterpolationValue);
           
            return interpolatedPosition;
        }

    }
}
