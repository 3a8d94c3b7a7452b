/*
 * Buffers time-stamped movement snapshots from the network and, on clients, picks the snapshot
 * pair around a delayed playback time on each constant update. Incoming data enters through
 * AddNewMovementData, which moves the buffer's discard cutoff before queueing. OnConstantUpdate
 * refreshes the pair, derives the movement state from it, computes the interpolation fraction, and
 * then decides on extrapolation. That order matters because CheckForExtrapolation reads the
 * InterpolationValue computed just before it. The buffer, connection tracker and state machine are
 * fetched lazily on first use.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using DBGame;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using Game.Components.Sim.Character.MovementStateMachiene;

namespace Game.Components.Online.OptionalSynchronization
{
    public class MovementNetworkDataBuffer : Component
    {
        #region data members
        protected TimeSpan m_bufferTimeLength;
        protected NetworkConnectionTracker m_connectionTracker = null;
        protected MovementStateMachine m_movementStateMachine = null;

        protected TimeLimitedDataBuffer<INetworkDataSnapshot<MovementStateType>> m_networkSnapshotBuffer = null;
        #endregion

        #region properties
        /// <summary>
        /// Creates the buffer on first access and at the same time sets BufferTimeLength from the
        /// database's packet buffer length in milliseconds, which AddNewMovementData later uses for
        /// the discard cutoff.
        /// </summary>
        public TimeLimitedDataBuffer<INetworkDataSnapshot<MovementStateType>> NetworkSnapshotBuffer
        {
            get
            {
                if (m_networkSnapshotBuffer ==  null)
                {
                    m_networkSnapshotBuffer = new TimeLimitedDataBuffer<INetworkDataSnapshot<MovementStateType>>();
                    Database database = this.World.GetDatabaseGame();
                    BufferTimeLength = Time.FromMilliseconds(database.m_globalVariables.m_networkPacketBufferLength);
                    m_networkSnapshotBuffer.m_bufferLength = 1000;
                }
                return m_networkSnapshotBuffer;
            }
        }

        /// <summary>
        /// Pair returned by the buffer for BufferDelayedTime, where Item1 is treated as the start
        /// snapshot and Item2 as the end; either element may be null, and the whole tuple is null
        /// before the first lookup.
        /// </summary>
        public Tuple<TimeStampedData<INetworkDataSnapshot<MovementStateType>>?, TimeStampedData<INetworkDataSnapshot<MovementStateType>>?> ActiveSnapshot { get; protected set; }
        

        /// <summary>
        /// Span between the two snapshot times; if either snapshot is missing it falls back to 0.2
        /// seconds.
        /// </summary>
        public Time TimeBetweenFrames
        {
            get
            {
                if(this.ActiveSnapshot != null && this.ActiveSnapshot.Item1 != null && this.ActiveSnapshot.Item2 != null)
                {
                    return this.ActiveSnapshot.Item2.Value.time - this.ActiveSnapshot.Item1.Value.time;
                }
                return Time.FromSeconds(0.2f);
            }
        } 

        public MovementStateType ActiveMovementMode { get; protected set; }
        public bool RequiresExtrapolation { get; protected set; }

        public float InterpolationValue { get; protected set; }
        public Time BufferDelayedTime { get; protected set; }

        protected NetworkConnectionTracker ConnectionTracker
        {
            get
            {
                if (m_connectionTracker == null)
                {
                    m_connectionTracker = World.GetGlobalComponent<NetworkConnectionTracker>();
                }
                return m_connectionTracker;
            }
        }

        protected Time BufferTimeLength { get; set; }

        protected MovementStateMachine MovementState
        {
            get
            {
                if( m_movementStateMachine == null)
                {
                    m_movementStateMachine = GameObject.GetComponent<MovementStateMachine>();
                }
                return m_movementStateMachine;
            }
        }

        #endregion

        #region public functions
        /// <summary>
        /// Only clients do work here; the snapshot pair must be refreshed before the fraction and
        /// the extrapolation check read it.
        /// </summary>
        public override void OnConstantUpdate()
        {
            if (World.IsServer())
            {
            }
            else
            {
                if (UpdateActiveSnapshot())
                {
                    ActiveMovementMode = UpdateMovementKeyForSnapshots(ActiveSnapshot);
                }
                InterpolationValue = UpdateInterpolationValue();
                RequiresExtrapolation = CheckForExtrapolation(ActiveSnapshot);
            }
        }

        /// <summary>
        /// The cutoff trails the predicted server send time by the buffer length, e.g. a send time
        /// of 10.0 s and a length of 0.5 s give a discard time of 9.5 s.
        /// </summary>
        public void AddNewMovementData(INetworkDataSnapshot<MovementStateType> newMovementData, Time time)
        {
            NetworkSnapshotBuffer.DataDiscardTime = ConnectionTracker.PredictedServerSendTime - BufferTimeLength;
            NetworkSnapshotBuffer.QueueData(newMovementData, time);
        }
        #endregion

        #region private functions

        /// <summary>
        /// Extrapolation is needed when there is no pair, no end snapshot, or the playback time has
        /// passed the end (fraction above 1).
        /// </summary>
        protected bool CheckForExtrapolation(Tuple<TimeStampedData<INetworkDataSnapshot<MovementStateType>>?, TimeStampedData<INetworkDataSnapshot<MovementStateType>>?> snapshotPair)
        {
            if (snapshotPair == null || snapshotPair.Item2 == null)
            {
                return true;
            }
            else if (InterpolationValue > 1.0f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fraction = (delayed time − start) / (end − start), floored at 0 but not capped at 1.
        /// Example: start 1.0 s, end 1.2 s, delayed 1.1 s gives 0.5; delayed 1.3 s gives 1.5, which
        /// triggers extrapolation. A missing start uses the delayed time itself (fraction 0), and a
        /// missing end uses a huge time, so the fraction stays near 0.
        /// </summary>
        protected float UpdateInterpolationValue()
        {
            Time snapShotStart = this.ActiveSnapshot?.Item1?.time ?? BufferDelayedTime;
            Time snapShotEnd = this.ActiveSnapshot?.Item2?.time ?? Time.FromMilliseconds(float.MaxValue);
            Time timeBetweenStartEnd = snapShotEnd - snapShotStart;
            Time timeDiff = BufferDelayedTime - snapShotStart;
            // A zero or negative span would divide by zero or invert the fraction, so it yields 0.
            if(timeBetweenStartEnd.Seconds <= 0.0f)
            {
                return 0.0f;
            }
            return GameMath.Max((float)(timeDiff.Seconds / timeBetweenStartEnd.Seconds), 0.0f);
        }

        /// <summary>
        /// Playback time = predicted server send time − (packet buffer delay + server tick), e.g.
        /// 5.0 − (0.1 + 0.05) = 4.85 s. The current pair is kept while playback is still before its
        /// end. With no end snapshot, the end defaults to the minimum time, so a new lookup always
        /// happens. Returns true only when a new pair was fetched.
        /// </summary>
        protected bool UpdateActiveSnapshot()
        {
            //Find data in the buffer
            BufferDelayedTime = ConnectionTracker.PredictedServerSendTime - (ConnectionTracker.PacketBufferDelay + ConnectionTracker.ServerUpdateTick);

            Time timeOfLatestEnd = ActiveSnapshot?.Item2?.time ?? Time.FromMilliseconds(float.MinValue);
            
            if (BufferDelayedTime < timeOfLatestEnd)
            {
                return false;
            }

            this.ActiveSnapshot = NetworkSnapshotBuffer.GetLastDataPairForTime(BufferDelayedTime);
            return true;
        }

        /// <summary>
        /// Prefers the start snapshot's movement state, falls back to the end snapshot's, and
        /// returns None when neither exists.
        /// </summary>
        protected MovementStateType UpdateMovementKeyForSnapshots(Tuple<TimeStampedData<INetworkDataSnapshot<MovementStateType>>?, TimeStampedData<INetworkDataSnapshot<MovementStateType>>?> snapshotPair)
        {
            if (snapshotPair == null)
            {
                return MovementStateType.None;
            }
            else if (snapshotPair.Item1 != null)
            {
                return snapshotPair.Item1.Value.data.Movement;
            }
            else if (snapshotPair.Item2 != null)
            {
                return snapshotPair.Item2.Value.data.Movement;
            }
            else
            {
                return MovementStateType.None;
            }
            
        }
        #endregion
    }
}
