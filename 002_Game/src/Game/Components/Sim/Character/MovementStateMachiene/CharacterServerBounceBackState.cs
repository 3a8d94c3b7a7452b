/*
 * Runs a server-driven bounce along a computed jump arc from a start point to a ground-snapped
 * target, then returns the character to the on-ground state. StartBounce fills the arc fields and
 * switches into this state on the server. Each server update then advances a scaled arc time and
 * places the character at the arc offset plus the start position. Clients never run the arc: they
 * interpolate between the two active network snapshots instead.
 */
using System;

using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;


namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class CharacterServerBounceBackState : CharacterMovementState
    {
        /// <summary>
        /// State the character switches to once the arc time reaches its end.
        /// </summary>
        private const DBGame.MovementStateType JumpPadExitState = DBGame.MovementStateType.OnGround;

        /// <summary>
        /// The server owns the motion; clients only follow snapshots.
        /// </summary>
        public override bool IsServerAuthorative { get { return true; } }

        public override DBGame.MovementStateType Key { get { return DBGame.MovementStateType.ServerBounceBack; } }

        /// <summary>
        /// Arc fields are written only by StartBounce on the server and read by OnUpdateServer;
        /// gravity is always stored as a negative value.
        /// </summary>
        private float gravity;
        private Vector3 vel;
        private Vector3 initialPosition;
        private Vector3 destination;
        private float elapsedJumpTime;
        private float totalTime;
        private float timeScaler;
        /// <summary>
        /// Arc apex offset after RotateArcPos turns it toward the start-to-target direction.
        /// </summary>
        private Vector2 arcPosition;

        /// <summary>
        /// Starts from the character's current position; the ladder's arc top Y is passed as the Z
        /// arc offset.
        /// </summary>
        public void StartBounce(TORBELIX.sim.DynamicEnvironment.JumpLadder jumpLadder)
        {
            StartBounce(GameObject.WorldPosition, jumpLadder.EndPoint.WorldPosition, jumpLadder.JumpHeight, jumpLadder.velocity, jumpLadder.arcTopPosition.X, jumpLadder.arcTopPosition.Y);
        }

        public void StartBounce(Vector3 startPosition, Vector3 targetPosition, float height, float averageVelocity = 10.0f, float arcPositionX = 0.0f, float arcPositionZ = 0.0f)
        {
            // Clients return here, so the arc fields and state stay unchanged on them.
            if(!World.IsServer())
            {
                return;
            }

            // Overwrites the target with its ground-snapped coordinate so the arc lands on the
            // surface.
            ICollisionHandlerExtensions.SnapCoordToGround(SharedStateData.m_collisionProvider, targetPosition, out targetPosition);
            // A negative height is treated as the same upward height.
            height = Math.Abs(height);
            Vector3 offset = targetPosition - startPosition;
            gravity = -Math.Abs(SharedStateData.m_gravity);
            totalTime = JumpArc.GetJumpTime(height, gravity);
            arcPosition = JumpArc.RotateArcPos(arcPositionX, arcPositionZ, offset);
            vel = JumpArc.GetJumpVelocity(offset, gravity, totalTime, arcPosition);
            destination = targetPosition;
            initialPosition = startPosition;
            // Ratio of the physical flight time to the time needed to cover the arc length at
            // averageVelocity, e.g. totalTime 1 s, arc length 20, averageVelocity 10 gives 1 / (20
            // / 10) = 0.5, so the bounce lasts 2 s of real time.
            timeScaler = totalTime / ((float)JumpArc.GetArcLength(gravity, vel, totalTime, arcPosition) / averageVelocity);
            elapsedJumpTime = 0;

            // Called after every arc field is set, so the first update in the new state reads
            // complete data.
            StateManager.ChangeState(Key);
        }

        public void EndBounce()
        {
            if (!World.IsServer())
            {
                return;
            }

            StateManager.ChangeState(JumpPadExitState);
        }

        /// <summary>
        /// Returns an offset relative to the start point; callers add initialPosition.
        /// </summary>
        public Vector3 TimeToPosition()
        {
            return JumpArc.TimeToPosition(elapsedJumpTime, gravity, vel, arcPosition);
        }

        /// <summary>
        /// A server always runs the arc whatever the authority flag; a client with authority takes
        /// the active path, any other client the passive one.
        /// </summary>
        public override void OnUpdateState(bool HasAuthority, float deltaTime)
        {
            if(HasAuthority)
            {
                if(!World.IsServer())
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
                if(!World.IsServer())
                {
                    OnUpdatePassiveClient();
                }
                else
                {
                    OnUpdateServer(deltaTime);
                }
            }
        }
        /// <summary>
        /// Same interpolation as passive clients, but the vertical velocity is zeroed before it is
        /// stored.
        /// </summary>
        protected override void OnUpdateActiveClient(float timeSpan)
        {
            Vector3 worldPos;
            Vector3 vel;
            UpdateClient(out worldPos, out vel);

            StateManager.SetWorldPosition(worldPos);
            vel.Y = 0;
            StateManager.SetWorldVelocity(vel);
        }

        protected override void OnUpdatePassiveClient()
        {
            Vector3 worldPos;
            Vector3 vel;

            UpdateClient(out worldPos, out vel);
            StateManager.SetWorldPosition(worldPos);
            StateManager.SetWorldVelocity(vel);
        }

        /// <summary>
        /// Interpolates only when both snapshots are jump snapshots; otherwise a missing previous
        /// snapshot falls back to the current object position, and a missing current one falls back
        /// to the previous snapshot, then the object position. With only the previous snapshot
        /// present, both ends are equal, so the position stays at that snapshot.
        /// </summary>
        protected void UpdateClient(out Vector3 pos, out Vector3 vel)
        {
            INetworkDataSnapshot<DBGame.MovementStateType> previousAvatarData = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item1?.data;
            INetworkDataSnapshot<DBGame.MovementStateType> currentAvatarData = StateManager.NetworkDataBuffer.ActiveSnapshot?.Item2?.data;

            Vector3 worldPos = GameObject.WorldPosition;
            Vector3 worldVel = Vector3.Zero;

            if (previousAvatarData is IJumpNetworkDataSnapshot<DBGame.MovementStateType> && currentAvatarData is IJumpNetworkDataSnapshot<DBGame.MovementStateType>)
            {
                IJumpNetworkDataSnapshot<DBGame.MovementStateType> previousJumpData = previousAvatarData as IJumpNetworkDataSnapshot<DBGame.MovementStateType>;
                IJumpNetworkDataSnapshot<DBGame.MovementStateType> currentJumpData = currentAvatarData as IJumpNetworkDataSnapshot<DBGame.MovementStateType>;

                if (previousJumpData != null && currentJumpData != null)
                {
                    worldPos = Vector3.Lerp(previousJumpData.Position, currentJumpData.Position, NetworkDataBuffer.InterpolationValue);
                    
                    worldVel = CalculateVelocityFromNetworkFrames(previousJumpData.Position, currentJumpData.Position);
                }
            }
            else
            {
                Vector3 previousPos = previousAvatarData != null ? previousAvatarData.Position : GameObject.WorldPosition;
                Vector3 currentPos = currentAvatarData != null ? currentAvatarData.Position : previousAvatarData != null ? previousAvatarData.Position : GameObject.WorldPosition;

                worldPos = Vector3.Lerp(previousPos, currentPos, NetworkDataBuffer.InterpolationValue);
                worldVel = CalculateVelocityFromNetworkFrames(previousPos, currentPos);
            }

            pos = worldPos;
            vel = worldVel;
        }

        protected override void OnUpdateServer(float timeSpan)
        {
            bool endJump = false;
            // Advances by the world frame time scaled by timeScaler, not by the timeSpan argument.
            elapsedJumpTime += World.DeltaTime.Seconds * timeScaler;
            // Clamping to totalTime places the last frame exactly at the arc end before the state
            // is left.
            if(elapsedJumpTime >= totalTime)
            {
                elapsedJumpTime = totalTime;
                endJump = true;
            }

            Vector3 worldPos = TimeToPosition();
            worldPos = worldPos + initialPosition;

            StateManager.SetWorldPosition(worldPos);
            // Exits only after the final position has been set.
            if (endJump)
                EndBounce();
        }
    }
}
