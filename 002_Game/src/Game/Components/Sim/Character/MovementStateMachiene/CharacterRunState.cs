/*
 * Handles running on the ground. The active client computes velocity from ground friction,
 * acceleration and max speed, moves the character, then switches to the air state when off the
 * ground, to the stand state when horizontal speed is below the threshold, or otherwise sends its
 * position to the server. The server receives that call, checks authority and the change key, and
 * applies the state, the clamped position and the yaw. Passive clients instead interpolate between
 * two network snapshots, derive velocity from them and keep the character above the ground.
 */
using System.Collections.Generic;
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using TORBELIX;
using TORBELIX.sim;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class CharacterRunState : CharacterMovementState, IFastAccess
    {
        private const DBGame.MovementStateType AirState = DBGame.MovementStateType.Air;
        private const DBGame.MovementStateType StandState = DBGame.MovementStateType.Stand;
        #region Overriden Functions
        /// <summary>
        /// Being false means the base rule in ShouldSwitchAndPerformRemoteCall does not block
        /// client-driven switches into running.
        /// </summary>
        public override bool IsServerAuthorative => false;
        public override DBGame.MovementStateType Key => DBGame.MovementStateType.Run;

        /// <summary>
        /// In this class these fields are only read or written through fast access; the methods use
        /// the inherited properties and StateManager instead.
        /// </summary>
        protected MovementNetworkDataBuffer m_networkDataBuffer;
        protected SharedMovementData m_sharedMovementData;

        /// <summary>
        /// Callable by anyone and run on the server. When CheckAndInvoke returns true, the call was
        /// handled there and the method stops.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Everyone, RemoteAttribute.Permission.Server)]
        public void UpdatePlayerRunPosRPC(Vector3 worldPosition, float rotation, byte severChangeKey, RemoteSource source = null)
        {
            if (this.RemoteCall().CheckAndInvoke(worldPosition, rotation, severChangeKey))
                return;

            // Calls from a source without network authority over this character are dropped.
            if (StateManager.NetworkAuthority.RPCHasAuthority(source) == false)
            {
                return;
            }
            // On the server, the update is refused when the state machine rejects the switch or
            // the change key is invalid. Otherwise the server switches to Run, clamps the position
            // to the map bounds and applies only yaw from the sent angle.
            if (World.IsServer())
            {
                if (!StateManager.ShouldSwitchAndPerformRemoteCall(this) || StateManager.IsValidInput(severChangeKey) == false)
                    return;

                StateManager.ChangeState(Key);
                StateManager.SetWorldPosition(ClampMovementBounds(worldPosition));
                StateManager.SetWorldRotation(Quaternion.FromEuler(Angle.Zero, Angle.FromDegrees(rotation), Angle.Zero));
            }
        }

        /// <summary>
        /// The ground friction multiplier is used for both horizontal and vertical damping.
        /// </summary>
        protected Vector3 CalculateGroundVelocity(float timeSpan)
        {
            return CalculateVelocity(timeSpan,
                SharedStateData.m_currentRelativePosition,
                SharedStateData.m_characterMovement.m_minimumMovementSpeed,
                SharedStateData.m_characterMovement.m_groundFrictionMultiplier,
                SharedStateData.m_characterMovement.m_groundFrictionMultiplier,
                SharedStateData.m_isAlive,
                SharedStateData.m_movementCommand,
                SharedStateData.m_characterMovement.m_groundAcceleration,
                SharedStateData.m_characterMovement.m_groundMaxSpeed,
                SharedStateData.m_characterMovement.m_gravity,
                SharedStateData.m_currentGround);
        }

        //Client authorative can calculate their jump velocity, communicate it to the server and skip the predication for that frame.
        protected void UpdateSimPosition(Vector3 worldVelocity, Vector3 worldPos, float timeSpan)
        {
            // MoveCharacter receives the velocity and scales it by timeSpan itself.
            MoveCharacter(worldVelocity,
                          SharedStateData.m_groundingForce,
                          SharedStateData.m_minGroundingForce,
                          SharedStateData.m_minMoveDistance,
                          timeSpan);

            // The computed velocity is written to the state machine whichever state follows.
            StateManager.SetWorldVelocity(worldVelocity);

            //air, pass to jump state.
            if (!IsOnGround(SharedStateData.m_MaxGroundAngle))
            {
                StateManager.ChangeState(AirState);
            }
            //no input, pass to stand state.
            else if (!IsMovingXZ()) 
            {
                StateManager.ChangeState(StandState);
            }
            //send RPC every frame we are moving.
            else
            {
                SendChangesToServer();
            }
        }

        protected override void SendChanges()
        {
            // Yaw is read from the object's rotation and sent negated together with the last
            // server change key; the server rebuilds the rotation from it with Angle.FromDegrees.
            base.GameObject.WorldRotation.ToYawPitch(out Angle yAngle, out Angle _);

            UpdatePlayerRunPosRPC(SharedStateData.m_currentRelativePosition.GetWorldPosition(), -yAngle.Degrees, SharedStateData.m_lastServerChangeKey);
        }

        protected override void OnUpdateActiveClient(float timeSpan)
        {
            base.OnUpdateActiveClient(timeSpan);

            // Velocity is computed first, then UpdateSimPosition moves the character and may
            // switch state.
            Vector3 currentVelocity = CalculateGroundVelocity(timeSpan);
            SpatialObject currentTransform = GetComponent<SpatialObject>();

            UpdateSimPosition(currentVelocity, currentTransform.WorldPosition, timeSpan);
        }

        protected override void OnUpdatePassiveClient()
        {
            base.OnUpdatePassiveClient();

            // A missing first snapshot falls back to the current position and a missing second one
            // to the first, so with no data the character stays where it is.
            Vector3 previousPos = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1?.data?.Position ?? GameObject.WorldPosition;
            Vector3 activePos = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2?.data?.Position ?? previousPos;

            // Blends between the two snapshots by the buffer's interpolation value: 0 gives the
            // first position and 0.5 the midpoint.
            Vector3 interpPosition = Vector3.Lerp(previousPos, activePos, StateManager.NetworkDataBuffer.InterpolationValue);

            Vector3 currentVelocity = CalculateVelocityFromNetworkFrames(previousPos, activePos);

            // Ground is sampled under the interpolated point, and the height is raised to at least
            // ground plus the foot offset: ground 2, offset 0.1 and an interpolated Y of 1.8 give
            // 2.1.
            GetGroundDetails(interpPosition);
            interpPosition.Y = GameMath.Max(SharedStateData.m_currentGround.m_height + SharedStateData.m_footVerticalOffset, interpPosition.Y);

            StateManager.SetWorldPosition(interpPosition);
            StateManager.SetWorldVelocity(currentVelocity);
        }
        #endregion

        #region Fast Access Generated Code

        /// <summary>
        /// Tokens 3 and 4 are read-only properties and are ignored on write; a nonzero level
        /// forwards to the base class with the level reduced by one.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level != 0)
            {
                base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
            }
            else
                switch (token)
                {
                    case 3:
                        break;
                    case 4:
                        break;
                    case 1:
                        m_networkDataBuffer = (MovementNetworkDataBuffer)value;
                        break;
                    case 2:
                        m_sharedMovementData = (SharedMovementData)value;
                        break;
                    default:
                        throw new FastAccessException(token);
                }
        }
        /// <summary>
        /// Same level walk as SetFastValue; tokens 3 and 4 read the overridden IsServerAuthorative
        /// and Key.
        /// </summary>
        object IFastAccess.GetFastValue(int token, int level)
        {
            object res;
            if (level != 0)
                res = base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
            else
                switch (token)
                {
                    case 1:
                        res = m_networkDataBuffer;
                        break;
                    case 2:
                        res = m_sharedMovementData;
                        break;
                    case 3:
                        res = this.IsServerAuthorative;
                        break;
                    case 4:
                        res = this.Key;
                        break;
                    default:
                        throw new FastAccessException(token);
                }
            return res;
        }
        /// <summary>
        /// Same lazily built map as the base class; names not found here go to
        /// CharacterMovementState.GetFastToken with level + 1, which may pass them on to Component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static new int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null)
                __FastAccessMap =
                    new Dictionary<FastTokenKey, int>(4)
                        {
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterRunState", "m_networkDataBuffer"), 1},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterRunState", "m_sharedMovementData"), 2},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterRunState", "IsServerAuthorative"), 3},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterRunState", "Key"), 4}
                        };
            int token;
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
                token = CharacterMovementState.GetFastToken(fastTokenKey, level + 1);
            else
                token |= level << 24;
            return token;
        }
        #endregion
        #region Fast Access Variables
        private static Dictionary<FastTokenKey, int> __FastAccessMap;
        #endregion
    }
}
