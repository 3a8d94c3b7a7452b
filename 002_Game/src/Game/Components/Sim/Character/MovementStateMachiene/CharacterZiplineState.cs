/*
 * A character movement state for riding a zipline, identified by a start ID and a start time. The
 * owning side enters it through SetZipline, and OnEnterState then reports the ride to the server
 * through SetPlayerZiplineRPC; the server validates it and switches too. Each frame, the server
 * and the owning client ask the zipline manager for the position at the stored start time and ID.
 * Other clients interpolate between buffered network snapshots instead. KickOffZipLine clears the
 * ride and moves to AIR, and the two stored fields can also be reached by token through
 * IFastAccess.
 */
using System;
using System.Collections.Generic;
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using Game.Components.Sim.MovementStateMachiene;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using DBGame;

namespace Game.Components.Sim.Character.MovementStateMachiene
{

    public class CharacterZiplineState : CharacterMovementState, IFastAccess
    {
        #region Constants

        /// <summary>
        /// State entered when the ride completes or the character is no longer alive.
        /// </summary>
        private const MovementStateType ZiplineExitState = MovementStateType.AIR;

        #endregion

        #region Fields

        /// <summary>
        /// These two fields are the only ride state: the zipline manager derives position and
        /// velocity from them. They must be set before ChangeState(Key), because OnEnterState sends
        /// them on.
        /// </summary>
        protected short m_ziplineStartID;
        protected Time m_ziplineStartTime;

        #endregion

        #region Overrides

        public override bool IsServerAuthorative => false;

        public override MovementStateType Key
        {
            get { return MovementStateType.ZIPLINE; }
        }
        #endregion

        #region Properties

        public short ZiplineStartID
        {
            get
            {
                return m_ziplineStartID;
            }
        }
        public Time ZiplineStartTime
        {
            get
            {
                return m_ziplineStartTime;
            }
        }
        public Vector3 WorldPosition { get { return this.GameObject.WorldPosition; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// When CheckAndInvoke returns true, the body only records one zipline use in
        /// GameTrackingComponent. When it returns false, the call is validated and applied here.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.BaseServer, true)]
        public void SetPlayerZiplineRPC(Time startTime, short startID, byte severChangeKey, RemoteSource source = null)
        {
            if (!this.RemoteCall().CheckAndInvoke(startTime, startID, severChangeKey))
            {
                // Drops calls from a source without authority or with a change key the state
                // manager rejects.
                if (!StateManager.NetworkAuthority.RPCHasAuthority(source) || !StateManager.IsValidInput(severChangeKey))
                {
                    return;
                }

                // Only the server applies the change; a non-server receiver that passes the checks
                // does nothing.
                if (this.World.IsServer())
                {
                    if (!StateManager.ShouldSwitchAndPerformRemoteCall(this))
                        return;

                    // Stored before ChangeState so the entered state and later updates ride the
                    // requested zipline.
                    m_ziplineStartID = startID;
                    m_ziplineStartTime = startTime;

                    StateManager.ChangeState(Key);
                }
            }
            else
            {
                GameTrackingComponent tracker = World.GetGlobalComponent<GameTrackingComponent>();
                tracker.TrackAggregateZipLineUsed();
            }
        }

        /// <summary>
        /// Always returns true; nothing gates zipline use here.
        /// </summary>
        public bool CanUseZipLine()
        {
            return true;
        }

        /// <summary>
        /// Callers without authority are ignored. On the owning side, OnEnterState then forwards
        /// these values to the server.
        /// </summary>
        public void SetZipline(Time startTime, short startID)
        {
            if (!StateManager.HasAuthority)
            {
                return;
            }
            m_ziplineStartID = startID;
            m_ziplineStartTime = startTime;
            StateManager.ChangeState(Key);
        }

        public void KickOffZipLine()
        {   
            m_ziplineStartID = 0;
            // A start time at float.MinValue milliseconds lies far in the past, so no stale ride
            // timing survives.
            m_ziplineStartTime = Time.FromMilliseconds(float.MinValue);
            StateManager.ChangeState(ZiplineExitState);
        }
        /// <summary>
        /// Begins at the current world position with zero velocity. If both active snapshots are
        /// zipline snapshots on the same zipline, the result is computed from the earlier
        /// snapshot's start time and ID. If they are on different ziplines, the defaults are kept.
        /// Otherwise the two snapshot positions are blended.
        /// </summary>
        public void CalculateVelocity(out Vector3 position, out Vector3 velocity)
        {            
            INetworkDataSnapshot<MovementStateType> prev = null;
            INetworkDataSnapshot<MovementStateType> next = null;

            if (StateManager.NetworkDataBuffer.ActiveSnapshot !=null && 
                StateManager.NetworkDataBuffer.ActiveSnapshot.Item1.HasValue &&
                StateManager.NetworkDataBuffer.ActiveSnapshot.Item2.HasValue)
            {
                prev = StateManager.NetworkDataBuffer.ActiveSnapshot.Item1.Value.data ?? null;
                next = StateManager.NetworkDataBuffer.ActiveSnapshot.Item2.Value.data ?? null;
            }
            position = GameObject.WorldPosition;
            velocity = Vector3.Zero;

            // The completion flag returned by CalculateZiplinePosition is not used here, so a
            // passive client never leaves the state on its own.
            if (prev is IZiplineNetworkDataSnapshot<MovementStateType> && next is IZiplineNetworkDataSnapshot<MovementStateType>)
            {
                var prevZipline = prev as IZiplineNetworkDataSnapshot<MovementStateType>;
                var nextZipline = next as IZiplineNetworkDataSnapshot<MovementStateType>;

                if (prevZipline.ZiplineStartID == nextZipline.ZiplineStartID)
                {
                    var resultTuple = CalculateZiplinePosition(prevZipline);
                    position = resultTuple.Item1;
                    velocity = resultTuple.Item2;
                }
            }
            else
            {
                Vector3 lastPosition = prev != null ? prev.Position : GameObject.WorldPosition;
                // Missing frames fall back in order: next, then prev, then the current position.
                // With no snapshots at all, both ends are the current position and the blend stays
                // put.
                Vector3 nextPosition = next != null ? next.Position : prev != null ? prev.Position : GameObject.WorldPosition;

                // InterpolationValue is the blend fraction between the two frames; for example,
                // 0.25 gives a point a quarter of the way from lastPosition to nextPosition.
                position = Vector3.Lerp(lastPosition, nextPosition, NetworkDataBuffer.InterpolationValue);
                velocity = CalculateVelocityFromNetworkFrames(lastPosition, nextPosition);
            }
        }

        /// <summary>
        /// The server always runs OnUpdateServer, whatever the authority flag. A client with
        /// authority simulates the ride itself, and one without it follows snapshots.
        /// </summary>
        public override void OnUpdateState(bool HasAuthority, float deltaTime)
        {
            if (HasAuthority)
            {
                if (!this.World.IsServer())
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
                if (!this.World.IsServer())
                {
                    OnUpdatePassiveClient();
                }
                else
                {
                    OnUpdateServer(deltaTime);
                }
            }
        }
        #endregion

        public override void OnEnterState(bool HasAuthority, IMovementState previousState)
        {
            base.OnEnterState(HasAuthority, previousState);
            if (HasAuthority)
            {
                // The predicted server receive time is sent as the start time, so the server's
                // ride timeline lines up with the client that began simulating it.
                SetPlayerZiplineRPC(ConnectionTracker.PredictedServerReceiveTime, m_ziplineStartID, SharedStateData.m_lastServerChangeKey);
            }
        }

        #region Private Methods
        /// <summary>
        /// Uses the predicted server send time as the current moment against the snapshot's start
        /// time. Item3 is true once the ride is complete.
        /// </summary>
        protected Tuple<Vector3, Vector3, bool> CalculateZiplinePosition(IZiplineNetworkDataSnapshot<MovementStateType> keyFrame)
        {
            Vector3 position;
            Vector3 velocity;

            bool ziplineComplete = SharedStateData.m_zipLineManager.GetPositionOnZipline(ConnectionTracker.PredictedServerSendTime, keyFrame.TimeOfZiplineStart, keyFrame.ZiplineStartID, out position, out velocity);

            return new Tuple<Vector3, Vector3, bool>(position, velocity, ziplineComplete);
        }
        protected override void OnUpdateActiveClient(float timeSpan)
        {
            Vector3 position;
            Vector3 velocity;

            bool ziplineComplete = SharedStateData.m_zipLineManager.GetPositionOnZipline(m_ziplineStartTime, m_ziplineStartID, out position, out velocity);

            StateManager.SetWorldPosition(position);
            StateManager.SetWorldVelocity(velocity);
            // Rotation is only updated while moving, since a zero velocity has no XZ direction to
            // normalize.
            if (!ziplineComplete && velocity.LengthSq > 0f)
            {
                Vector2 directionOnXZ = velocity.Sizzle.XZ.GetNormalized();
                // The yaw is the unsigned angle between the horizontal direction and Vector2.Down.
                // It is signed by velocity.X, so motion toward +X and toward -X turn opposite
                // ways.
                Quaternion rotation = Quaternion.FromYawPitch(directionOnXZ.AngleBetweenUnit(Vector2.Down) * GameMath.Sign(velocity.X), Angle.Zero);
                StateManager.SetWorldRotation(rotation);
            }

            // Completion or death both end the ride through the same exit path.
            if (ziplineComplete || !SharedStateData.m_isAlive)
            {
                KickOffZipLine();
            }
        }
        /// <summary>
        /// Only the position and velocity are set here; rotation and exit are not handled on a
        /// passive client.
        /// </summary>
        protected override void OnUpdatePassiveClient()
        {
            Vector3 position;
            Vector3 velocity;

            CalculateVelocity(out position, out velocity);

            StateManager.SetWorldPosition(position);
            StateManager.SetWorldVelocity(velocity);
        }
        /// <summary>
        /// Follows the same steps as the active client, so the server and the owner compute
        /// matching positions from the same start time and ID.
        /// </summary>
        protected override void OnUpdateServer(float timeSpan)
        {
            Vector3 position;
            Vector3 velocity;

            bool ziplineComplete = SharedStateData.m_zipLineManager.GetPositionOnZipline(m_ziplineStartTime, m_ziplineStartID, out position, out velocity);

            StateManager.SetWorldPosition(position);
            StateManager.SetWorldVelocity(velocity);
            if (!ziplineComplete && velocity.LengthSq > 0f)
            {
                Vector2 directionOnXZ = velocity.Sizzle.XZ.GetNormalized();
                Quaternion rotation = Quaternion.FromYawPitch(directionOnXZ.AngleBetweenUnit(Vector2.Down) * GameMath.Sign(velocity.X), Angle.Zero);
                StateManager.SetWorldRotation(rotation);
            }

            if (ziplineComplete || !SharedStateData.m_isAlive)
            {
                KickOffZipLine();
            }
        }
        #endregion
#region Static Engine Initialized Code - DO NOT MODIFY
        /// <summary>
        /// A nonzero level means the token belongs to an ancestor class, so it is passed to the
        /// base with one level removed. Tokens 3 to 7 are read-only properties, so writes to them
        /// are ignored, and unknown tokens throw.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level != 0)
            {
                base.SetFastValue(token, level - 1, value);
                return;
            }
            switch (token)
            {
                case 3: break;
                case 4: break;
                case 5: break;
                case 6: break;
                case 7: break;
                case 1: m_ziplineStartID = (short)value; break;
                case 2: m_ziplineStartTime = (Ixtarex.Engine.Time)value; break;
                default: throw new FastAccessException(token);
            }
        }
        /// <summary>
        /// Same level walk as SetFastValue. Tokens 1 and 2 return the fields, and 3 to 7 return the
        /// property values.
        /// </summary>
        object IFastAccess.GetFastValue(int token, int level)
        {
            if (level != 0)
            {
                return base.GetFastValue(token, level - 1);
            }
            switch (token)
            {
                case 1: return m_ziplineStartID;
                case 2: return m_ziplineStartTime;
                case 3: return IsServerAuthorative;
                case 4: return Key;
                case 5: return ZiplineStartID;
                case 6: return ZiplineStartTime;
                case 7: return WorldPosition;
                default: throw new FastAccessException(token);
            }
        }

        /// <summary>
        /// Maps each type and member name pair to its token, which must match the switch cases
        /// above.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>(7)
        {
            { new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterZiplineState","m_ziplineStartID"), 1},
            { new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterZiplineState","m_ziplineStartTime"), 2},
            { new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterZiplineState","IsServerAuthorative"), 3},
            { new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterZiplineState","Key"), 4},
            { new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterZiplineState","ZiplineStartID"), 5},
            { new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterZiplineState","ZiplineStartTime"), 6},
            { new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterZiplineState","WorldPosition"), 7},
        };

        /// <summary>
        /// Synchronized puts a lock around the lookup. A match is returned with the level packed
        /// from bit 24 up; for example, m_ziplineStartTime at level 1 gives 2 | (1 &lt;&lt; 24) =
        /// 16777218. A miss asks the base class with level + 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected new static int FastTokenMap(FastTokenKey fastTokenKey, int level)
        {
            int token;
            if (!CharacterZiplineState.__FastAccessMap.TryGetValue(fastTokenKey, out token))
            {
                token = CharacterMovementState.GetFastToken(fastTokenKey, level + 1);
            }
            else
            {
                token = token | (level << 24);
            }
            return token;
        }

#endregion
    }
}
