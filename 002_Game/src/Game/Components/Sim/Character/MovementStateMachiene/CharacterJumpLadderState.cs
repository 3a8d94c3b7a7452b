/*
 * Moves a character along a precomputed curved arc from a start point to a ground-snapped target,
 * then hands it to the falling state. The side holding authority computes the arc once from a
 * height, a sideways offset and an average speed, and keeps it in fields. Each update then
 * advances an arc clock scaled by timeScaler and places the character at the matching point on the
 * arc. A server that receives the owner's RPC adopts the arc values the owner sends instead of
 * recomputing them. Clients without authority ignore the arc and interpolate between buffered
 * network snapshots.
 */
using System;
using TORBELIX.sim.DynamicEnvironment;
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;

#pragma warning disable CA1822 // Mark members as static

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class CharacterJumpLadderState : CharacterMovementState
    {

        public override bool IsServerAuthorative => false;

        public override DBGame.MovementStateType Key => DBGame.MovementStateType.CHARACTER_JUMPLADDER;

        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Owner, true)]
        public void StartJumpRPC(Vector3 startPosition, Vector3 targetPosition, float inputTotalTime, Vector2 inputArcPosition, Vector3 inputVel, float inputTimeScaler, byte severChangeKey, RemoteSource source = null)
        {
            // The jump body runs only when CheckAndInvoke returns false, and then only for a
            // caller that passes the authority check.
            if (!this.RemoteCall().CheckAndInvoke(startPosition, targetPosition, inputTotalTime, inputArcPosition, inputVel, inputTimeScaler, severChangeKey))
            {
                if (!StateManager.NetworkAuthority.RPCHasAuthority(source))
                {
                    return;
                }

                // Only the server applies the sent values, and it still rejects them unless the
                // state manager allows the switch and severChangeKey is valid.
                if (World.IsServer())
                {
                    if (!StateManager.ShouldSwitchAndPerformRemoteCall(this) || !StateManager.IsValidInput(severChangeKey))
                    {
                        return;
                    }
                    // The target is snapped to ground as the server sees it, even if the target
                    // that was sent differs.
                    SharedStateData.m_collisionProvider.SnapCoordToGround(targetPosition, out targetPosition);

                    // Gravity is stored as negative whatever the sign of m_gravity, because the
                    // JumpArc formulas expect a downward g.
                    gravity = -Math.Abs(SharedStateData.m_gravity);
                    totalTime = inputTotalTime;
                    arcPosition = inputArcPosition;
                    vel = inputVel;
                    destination = targetPosition;
                    initialPosition = startPosition;
                    timeScaler = inputTimeScaler;
                    // Resetting the arc clock before ChangeState makes the first update start at
                    // initialPosition.
                    elapsedJumpTime = 0;
                    StateManager.ChangeState(Key);

                }
            }
        }

        public void StartJump(JumpLadder jumpLadder)
        {
            // The ladder's arcTopPosition X and Y are passed on as the path-local offsets
            // arcPositionX and arcPositionZ.
            StartJump(ConnectionTracker.LocalTime, GameObject.WorldPosition, jumpLadder.EndPoint.WorldPosition, jumpLadder.JumpHeight, jumpLadder.velocity, jumpLadder.arcTopPosition.X, jumpLadder.arcTopPosition.Y);
        }

        public void StartJump(Time startTime, Vector3 startPosition, Vector3 targetPosition, float height, float averageVelocity = 10f, float arcPositionX = 0f, float arcPositionZ = 0f)
        {
            // Only the side holding authority computes the arc; other sides take the position from
            // snapshots or from the RPC.
            if (!StateManager.HasAuthority)
            {
                return;
            }

            SharedStateData.m_collisionProvider.SnapCoordToGround(targetPosition, out targetPosition);

            height = Math.Abs(height);
            Vector3 pathDir = targetPosition - startPosition;

            gravity = -Math.Abs(SharedStateData.m_gravity);
            // Example: height 5 and gravity -10 give totalTime 2. On a flat path GetJumpVelocity
            // then gives a vertical launch speed of 10, which peaks at height 5 after 1 second.
            totalTime = JumpArc.GetJumpTime(height, gravity);
            // The offset is given relative to the path direction. It is rotated into world X and Z
            // and then used as a sideways acceleration.
            arcPosition = JumpArc.RotateArcPos(arcPositionX, arcPositionZ, pathDir);
            vel = JumpArc.GetJumpVelocity(pathDir, gravity, totalTime, arcPosition);

            jumpStartTime = startTime;
            destination = targetPosition;
            initialPosition = startPosition;

            // Maps real time to arc time so the character covers the approximate arc length at
            // averageVelocity. Example: totalTime 2, arc length 30 and averageVelocity 10 mean the
            // jump should take 3 seconds, so timeScaler is 2/3. An averageVelocity of zero makes
            // timeScaler zero.
            timeScaler = totalTime / (JumpArc.GetArcLength(gravity, vel, totalTime, arcPosition) / averageVelocity);

            elapsedJumpTime = 0;
            StateManager.ChangeState(Key);

        }

        public void EndJump()
        {
            // Only the server or the owning client moves the character into the falling state.
            if (!World.IsServer() && !StateManager.HasAuthority)
            {
                return;
            }

            StateManager.ChangeState(JumpPadExitState);
        }

        /// <summary>
        /// Returns the offset from initialPosition at the current arc time, not a world position.
        /// </summary>
        public Vector3 TimeToPosition()
        {
            return JumpArc.TimeToPosition(elapsedJumpTime, gravity, vel, arcPosition);
        }

        private Time jumpStartTime;
        /// <summary>
        /// Always stored as a negative value.
        /// </summary>
        private float gravity;
        private Vector3 vel;
        private Vector3 initialPosition;
        private Vector3 destination;

        /// <summary>
        /// Arc time, advanced each update by real time multiplied by timeScaler and clamped to
        /// totalTime.
        /// </summary>
        private float elapsedJumpTime;
        private float totalTime;
        private float timeScaler;
        /// <summary>
        /// Sideways acceleration along world X (in X) and world Z (in Y) that bends the arc.
        /// </summary>
        private Vector2 arcPosition;

        /// <summary>
        /// The state entered when the arc finishes.
        /// </summary>
        private const DBGame.MovementStateType JumpPadExitState = DBGame.MovementStateType.CHARACTER_FALLING;

        public override void OnEnterState(bool HasAuthority, IMovementState previousState)
        {
            base.OnEnterState(HasAuthority, previousState);
        }

        public override void OnUpdateState(bool HasAuthority, float deltaTime)
        {
            // The server always simulates the arc whatever HasAuthority says; only a client
            // without authority falls back to snapshot interpolation.
            if (HasAuthority)
            {
                if (!World.IsServer())
                {
                    OnUpdateActiveClient(deltaTime);
                }
                else
                {
                    OnUpdateServer(deltaTime);
                }
            }
            else
            {
                if (!World.IsServer())
                {
                    OnUpdatePassiveClient();
                }
                else
                {
                    OnUpdateServer(deltaTime);
                }
            }
        }

        protected override void OnUpdateActiveClient(float timeSpan)
        {
            OnAuthorityUpdate(timeSpan);
        }

        protected override void OnUpdatePassiveClient()
        {
            UpdateClient(out Vector3 pos, out Vector3 vel);
            StateManager.SetWorldPosition(pos);
            StateManager.SetWorldVelocity(vel);
        }

        protected void UpdateClient(out Vector3 pos, out Vector3 vel)
        {
            // Blends the two buffered snapshots by NetworkDataBuffer.InterpolationValue.
            var firstFrame = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1?.data;
            var secondFrame = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2?.data;

            // These defaults keep the character at its current position with zero velocity if the
            // jump snapshots cannot be used.
            Vector3 newPos = GameObject.WorldPosition;
            Vector3 newVel = Ixtarex.Engine.Vector3.Zero;

            // When both frames are jump snapshots, their positions are blended directly; otherwise
            // the generic branch below handles mixed or missing frames.
            if (firstFrame is Components.Online.OptionalSynchronization.NetworkDataSnapshots.IJumpNetworkDataSnapshot<DBGame.MovementStateType>
                && secondFrame is Components.Online.OptionalSynchronization.NetworkDataSnapshots.IJumpNetworkDataSnapshot<DBGame.MovementStateType>)
            {
                var first = firstFrame as Components.Online.OptionalSynchronization.NetworkDataSnapshots.IJumpNetworkDataSnapshot<DBGame.MovementStateType>;
                var second = secondFrame as Components.Online.OptionalSynchronization.NetworkDataSnapshots.IJumpNetworkDataSnapshot<DBGame.MovementStateType>;

                Vector3 positionA = first?.Position ?? GameObject.WorldPosition;
                Vector3 positionB = second?.Position ?? first?.Position ?? GameObject.WorldPosition;

                if (first != null && second != null)
                {
                    newPos = Vector3.Lerp(first.Position, second.Position, NetworkDataBuffer.InterpolationValue);
                    newVel = CalculateVelocityFromNetworkFrames(first.Position, second.Position);
                }
            }
            else
            {
                var first = firstFrame;
                var second = secondFrame;

                Vector3 positionA = first?.Position ?? GameObject.WorldPosition;
                // If only the first frame exists, both ends are the same point, so the character
                // stays there; if neither exists, it stays at its current position.
                Vector3 positionB = second?.Position ?? first?.Position ?? GameObject.WorldPosition;

                newPos = Vector3.Lerp(positionA, positionB, NetworkDataBuffer.InterpolationValue);
                newVel = CalculateVelocityFromNetworkFrames(positionA, positionB);
            }

            pos = newPos;
            vel = newVel;
        }

        protected override void OnUpdateServer(float timeSpan)
        {
            OnAuthorityUpdate(timeSpan);
        }

        private void OnAuthorityUpdate(float timeSpan)
        {
            bool setDestination = false;
            // Real time is scaled into arc time, so the jump lasts totalTime divided by timeScaler
            // in real seconds.
            float time = timeSpan * timeScaler;
            elapsedJumpTime += time;

            // Clamping makes the last update land exactly on the target, because GetJumpVelocity
            // solves the arc to reach the path offset at totalTime.
            if (elapsedJumpTime >= totalTime)
            {
                elapsedJumpTime = totalTime;
                setDestination = true;
            }

            Vector3 posAtTime = initialPosition + TimeToPosition();

            // The previous position is read before the new one is written, so the velocity can be
            // derived from the step between them.
            Vector3 prevPos = SharedStateData.m_currentRelativePosition.GetWorldPosition();
            StateManager.SetWorldPosition(posAtTime);
            // The velocity divides by the unscaled timeSpan, which gives the real-world speed. A
            // zero step gives zero velocity instead of dividing by zero.
            StateManager.SetWorldVelocity(timeSpan > 0f ? (posAtTime - prevPos) / timeSpan : Vector3.Zero);

            // EndJump runs after the final position is set, so the exit state starts from the
            // target.
            if (setDestination)
            {
                EndJump();
            }
        }
    }
}
