using System;
using System.Collections.Generic;
using DBGame;
using Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots;
using Game.Components.Sim.Character.MovementStateMachiene;
using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization
{
    /// <summary>
    /// The movement data the server sends for a character's movement state: the state, the position and, for the states
    /// that need them, the zipline ridden (start point and start time) and the jetpack air time left. Always
    /// <see cref="ByteCount"/> bytes, so every sync option costs the same.
    /// </summary>
    public class MovementSyncData : IDataSync
    {
        public const int ByteCount = 1 + 3 * 4 + 2 + 8 + 4;

        public MovementStateType Movement;
        public Vector3 Position;
        public short ZiplineStartID;
        public Time ZiplineStartTime;
        public float AirTimeLeft;

        public void ToByteStream(List<byte> outputBytes)
        {
            outputBytes.Add((byte)Movement);
            outputBytes.AddRange(BitConverter.GetBytes(Position.X));
            outputBytes.AddRange(BitConverter.GetBytes(Position.Y));
            outputBytes.AddRange(BitConverter.GetBytes(Position.Z));
            outputBytes.AddRange(BitConverter.GetBytes(ZiplineStartID));
            outputBytes.AddRange(BitConverter.GetBytes(ZiplineStartTime.TotalSeconds));
            outputBytes.AddRange(BitConverter.GetBytes(AirTimeLeft));
        }

        /// <summary>A short input leaves this value as it is.</summary>
        public IDataSync FromByteStream(List<byte> inputBytes)
        {
            if (inputBytes.Count < ByteCount)
                return this;
            byte[] bytes = inputBytes.ToArray();
            return new MovementSyncData
            {
                Movement = (MovementStateType)bytes[0],
                Position = new Vector3(BitConverter.ToSingle(bytes, 1), BitConverter.ToSingle(bytes, 5), BitConverter.ToSingle(bytes, 9)),
                ZiplineStartID = BitConverter.ToInt16(bytes, 13),
                ZiplineStartTime = Time.FromSeconds(BitConverter.ToDouble(bytes, 15)),
                AirTimeLeft = BitConverter.ToSingle(bytes, 23),
            };
        }
    }

    /// <summary>
    /// The optional sync of one movement state: the server sends it while the character is in that state (its data
    /// taken each constant update); a client that receives it queues the snapshot in the character's movement buffer.
    /// </summary>
    public abstract class CharacterMovementOptionalSync : OptionallySynchronizedMovementProperty<MovementSyncData>
    {
        protected CharacterMovementOptionalSync()
        {
            _value = new MovementSyncData();
        }

        protected abstract MovementStateType State { get; }

        public override int SyncCost() { return MovementSyncData.ByteCount; }

        public override bool CanSendData()
        {
            return StateMachine != null && StateMachine.CurrentStateKey == State;
        }

        public override void UpdateData()
        {
            var data = new MovementSyncData { Movement = State, Position = ParentObject.WorldPosition };
            Fill(data);
            Value = data;
        }

        protected virtual void Fill(MovementSyncData data) { }

        public override void CreateSnapshot()
        {
            if (MovementBuffer != null && ConnectionTracker != null)
                MovementBuffer.AddNewMovementData(ToSnapshot(Value), ConnectionTracker.PredictedServerSendTime);
        }

        protected virtual INetworkDataSnapshot<MovementStateType> ToSnapshot(MovementSyncData data)
        {
            return new UnCompressedMoveSnapShot<MovementStateType> { Movement = data.Movement, Position = data.Position };
        }
    }

    public class CharacterIntroOptionalSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterIntroOptionalSync;
        protected override MovementStateType State => MovementStateType.Intro;
    }

    public class CharacterRunOptionalSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterRunOptionalSync;
        protected override MovementStateType State => MovementStateType.Run;
    }

    public class CharacterFallOptionalSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterFallOptionalSync;
        protected override MovementStateType State => MovementStateType.Fall;
    }

    public class CharacterVictoryOptionalSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterVictoryOptionalSync;
        protected override MovementStateType State => MovementStateType.Victory;
    }

    public class CharacterJumpPadOptionalSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterJumpPadOptionalSync;
        protected override MovementStateType State => MovementStateType.JumpPad;
    }

    /// <summary>Jump snapshots: the jump states interpolate between their positions.</summary>
    public class JumpSnapshot<TMoveType> : UnCompressedMoveSnapShot<TMoveType>, IJumpNetworkDataSnapshot<TMoveType>
    {
    }

    public class JumpLadderOptionalSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterJumpLadderOptionalSync;
        protected override MovementStateType State => MovementStateType.JumpLadder;

        protected override INetworkDataSnapshot<MovementStateType> ToSnapshot(MovementSyncData data)
        {
            return new JumpSnapshot<MovementStateType> { Movement = data.Movement, Position = data.Position };
        }
    }

    public class CharacterServerBounceBackStateSync : JumpLadderOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterServerBounceBackSync;
        protected override MovementStateType State => MovementStateType.ServerBounceBack;
    }

    public class CharacterZiplineOptionalSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterZiplineOptionalSync;
        protected override MovementStateType State => MovementStateType.GrindRail;

        protected override void Fill(MovementSyncData data)
        {
            var zipline = ParentObject.GetComponent<CharacterZiplineState>();
            if (zipline != null)
            {
                data.ZiplineStartID = zipline.ZiplineStartID;
                data.ZiplineStartTime = zipline.ZiplineStartTime;
            }
        }

        protected override INetworkDataSnapshot<MovementStateType> ToSnapshot(MovementSyncData data)
        {
            return new UnCompressedZiplineSnapshot<MovementStateType> { Movement = data.Movement, Position = data.Position, ZiplineStartID = data.ZiplineStartID, TimeOfZiplineStart = data.ZiplineStartTime };
        }
    }

    public class CharacterJetBootSync : CharacterMovementOptionalSync
    {
        public override MovementSyncOptions Key => MovementSyncOptions.CharacterJetpackOptionalSync;
        protected override MovementStateType State => MovementStateType.Jetpack;

        protected override void Fill(MovementSyncData data)
        {
            var jetpack = ParentObject.GetComponent<CharacterJetpackState>();
            if (jetpack != null)
                data.AirTimeLeft = jetpack.AirTimeRemaining;
        }

        protected override INetworkDataSnapshot<MovementStateType> ToSnapshot(MovementSyncData data)
        {
            return new JetpackSnapShot<MovementStateType> { Movement = data.Movement, Position = data.Position, AirTimeLeft = data.AirTimeLeft };
        }
    }
}
