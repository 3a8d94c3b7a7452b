/*
 * For each movement state, a sync packs the player's state and world position into a fixed-size
 * byte record, plus the zipline start data while on the zipline, and reads that record back.
 * CharacterOptionalSync checks the state machine to decide whether to send, refreshes its value
 * from the parent object in UpdateData, and turns each value into a snapshot in the movement
 * buffer; the subclasses only pick the key and the state. The zipline variant adds its fields
 * through the HasZipline override, which both ByteCount and the byte layout follow.
 */
using System;
using System.Collections.Generic;
using DBGame;
using Game.Components.Online.OptionalSynchronization;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using Game.Components.Sim.Character.MovementStateMachiene;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    /// <summary>
    /// What a player's movement sync sends: the movement state (one byte) and where the player is (three
    /// floats); a zipline ride adds the start it rode from (two bytes) and when (milliseconds, four bytes).
    /// </summary>
    public class CharacterMovementData : IDataSync
    {
        public MovementStateType Movement;
        public Vector3 Position;
        public short ZiplineStartID;
        public Time ZiplineStartTime;

        /// <summary>Whether the zipline fields are part of the data.</summary>
        protected virtual bool HasZipline => false;

        /// <summary>
        /// 13 is the state byte plus three four-byte floats; the zipline adds a two-byte short and
        /// a four-byte int, so a zipline record is 19 bytes.
        /// </summary>
        public int ByteCount => 13 + (HasZipline ? 6 : 0);

        public void ToByteStream(List<byte> outputBytes)
        {
            // The write order must match the offsets that FromByteStream reads: byte 0 is the
            // state, bytes 1 to 12 are X, Y and Z, then 13 to 14 the start and 15 to 18 the time.
            outputBytes.Add((byte)Movement);
            outputBytes.AddRange(BitConverter.GetBytes(Position.X));
            outputBytes.AddRange(BitConverter.GetBytes(Position.Y));
            outputBytes.AddRange(BitConverter.GetBytes(Position.Z));
            if (HasZipline)
            {
                outputBytes.AddRange(BitConverter.GetBytes(ZiplineStartID));
                // The time goes out as whole milliseconds cast to int, so it takes exactly four
                // bytes.
                outputBytes.AddRange(BitConverter.GetBytes((int)ZiplineStartTime.Milliseconds));
            }
        }

        public IDataSync FromByteStream(List<byte> inputBytes)
        {
            // The record is read from index 0 of the list, in the byte order that BitConverter
            // uses on this machine.
            var bytes = inputBytes.ToArray();
            // A list shorter than this type's record leaves the current value as it is and returns
            // it unchanged.
            if (bytes.Length < ByteCount)
                return this;
            // A shallow copy receives the decoded fields, so this instance is not changed and a
            // zipline instance stays a zipline instance with its HasZipline.
            var data = (CharacterMovementData)MemberwiseClone();
            data.Movement = (MovementStateType)bytes[0];
            data.Position = new Vector3(BitConverter.ToSingle(bytes, 1), BitConverter.ToSingle(bytes, 5), BitConverter.ToSingle(bytes, 9));
            if (HasZipline)
            {
                data.ZiplineStartID = BitConverter.ToInt16(bytes, 13);
                data.ZiplineStartTime = Time.FromMilliseconds(BitConverter.ToInt32(bytes, 15));
            }
            return data;
        }
    }

    public class CharacterZiplineData : CharacterMovementData
    {
        protected override bool HasZipline => true;
    }

    /// <summary>
    /// The sync of one movement state of a player: it can send while the player's state machine is in
    /// that state; on the server it takes the player's data, on a client each value received becomes a
    /// snapshot of the player's movement buffer.
    /// </summary>
    public abstract class CharacterOptionalSync<TData> : OptionallySynchronizedMovementProperty<TData> where TData : CharacterMovementData, new()
    {
        protected CharacterOptionalSync()
        {
            // A value exists before the first UpdateData so that SyncCost can read its ByteCount,
            // which depends only on TData.
            _value = new TData();
        }

        /// <summary>The movement state that this sync sends.</summary>
        protected abstract MovementStateType MovementState { get; }

        public override int SyncCost()
        {
            return _value.ByteCount;
        }

        public override bool CanSendData()
        {
            // Without a state machine nothing is sent.
            return StateMachine != null && StateMachine.CurrentStateKey == MovementState;
        }

        public override void UpdateData()
        {
            // A new object is built on each call, with the state fixed by the subclass rather than
            // read from the machine; Fill then adds the extra fields before the value is assigned.
            var data = new TData { Movement = MovementState, Position = ParentObject.WorldPosition };
            Fill(data);
            Value = data;
        }

        /// <summary>Adds what the state sends beside the position.</summary>
        protected virtual void Fill(TData data)
        {
        }

        public override void CreateSnapshot()
        {
            // With no movement buffer nothing is recorded; without a connection tracker the
            // snapshot is stamped with the world's total time instead of the predicted server send
            // time.
            MovementBuffer?.AddNewMovementData(Snapshot(Value), ConnectionTracker?.PredictedServerSendTime ?? World.TotalTime);
        }

        protected virtual INetworkDataSnapshot<MovementStateType> Snapshot(TData data)
        {
            // Only the state and position go into a plain snapshot; the zipline subclass adds its
            // own fields.
            return new UnCompressedMoveSnapShot<MovementStateType> { Movement = data.Movement, Position = data.Position };
        }
    }

    public class CharacterRunOptionalSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterRunOptionalSync;
        protected override MovementStateType MovementState => MovementStateType.Run;
    }

    public class CharacterFallOptionalSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterFallOptionalSync;
        protected override MovementStateType MovementState => MovementStateType.Fall;
    }

    public class CharacterJetBootSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterJetpackOptionalSync;
        protected override MovementStateType MovementState => MovementStateType.Jetpack;
    }

    public class JumpLadderOptionalSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterJumpLadderOptionalSync;
        protected override MovementStateType MovementState => MovementStateType.JumpLadder;
    }

    public class CharacterServerBounceBackStateSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterServerBounceBackSync;
        protected override MovementStateType MovementState => MovementStateType.ServerBounceBack;
    }

    public class CharacterJumpPadOptionalSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterJumpPadOptionalSync;
        protected override MovementStateType MovementState => MovementStateType.JumpPad;
    }

    public class CharacterVictoryOptionalSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterVictoryOptionalSync;
        protected override MovementStateType MovementState => MovementStateType.Victory;
    }

    public class CharacterIntroOptionalSync : CharacterOptionalSync<CharacterMovementData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterIntroOptionalSync;
        protected override MovementStateType MovementState => MovementStateType.Intro;
    }

    public class CharacterZiplineOptionalSync : CharacterOptionalSync<CharacterZiplineData>
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterZiplineOptionalSync;
        /// <summary>
        /// The zipline sync sends while the machine is in the GrindRail state.
        /// </summary>
        protected override MovementStateType MovementState => MovementStateType.GrindRail;

        protected override void Fill(CharacterZiplineData data)
        {
            // If the current state is not a CharacterZiplineState, the zipline fields keep the
            // defaults of the new object.
            if (StateMachine?.CurrentState is CharacterZiplineState zipline)
            {
                data.ZiplineStartID = zipline.ZiplineStartID;
                data.ZiplineStartTime = zipline.ZiplineStartTime;
            }
        }

        protected override INetworkDataSnapshot<MovementStateType> Snapshot(CharacterZiplineData data)
        {
            return new UnCompressedZiplineSnapshot<MovementStateType> { Movement = data.Movement, Position = data.Position, ZiplineStartID = data.ZiplineStartID, TimeOfZiplineStart = data.ZiplineStartTime };
        }
    }
}
