/*
 * Sends and applies a player's movement state over the network. Serialize packs the currently
 * active optional movement property into bytes, and Deserialize writes received bytes into the
 * property for the same option. The wire layout is one option byte, an int byte count, then the
 * raw bytes, and Deserialize reads them back in that order. OnStart fetches the Player and creates
 * both streams, so the other methods need it to have run. On non-server worlds the player starts
 * hidden with its movement state machine off until SetSyncEnabled turns them on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using TORBELIX.sim;
using Game.Components.Online.OptionalSynchronization;
using Ixtarex.Templates;

namespace TORBELIX.Online
{
    [Ixtarex.Aspects.FastAccess]
    public class PlayerSynchronizationComponent : CharacterSynchronizationComponent
    {
        private TORBELIX.sim.Player player;

        private BitStream serializeStream;
        private BitStream deserializeStream;

        [Ixtarex.Templates.TemplateIgnore]
        public override Vector3 Position
        {
            get
            {
                // Position always reflects the local Player component, and assigned values are
                // ignored.
                return this.player.WorldPosition;
            }
            set
            {

            }
        }

        public override void SetSyncEnabled(bool enabled, CharacterSynchronizationComponent other)
        {
            // Servers keep the player in its current state; only clients toggle visibility and
            // movement.
            if (World.IsServer()) return;
            this.SetPlayerEnabled(enabled);
        }

        public override ArraySegment<byte> Serialize()
        {
            // The stream is reused, so it is cleared first to make each packet hold only the
            // current state.
            this.serializeStream.Clear();

            Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty> current =
                this.player.m_syncManager.CurrentActive;

            // The option is narrowed to a single byte, and Deserialize reads it back with
            // ReadByte. For example, an option whose value is 2, carrying 3 value bytes, becomes
            // byte 2, count 3, then those 3 bytes.
            this.serializeStream.WriteByte((byte) current.Item1.ToInt());

            IOptionallySynchronizedMovementProperty prop = current.Item2;

            this.serializeStream.WriteInt(prop.ValueByteArray.Count);
            foreach (byte val in prop.ValueByteArray)
                this.serializeStream.WriteByte(val);

            return this.serializeStream.Pack();
        }

        public override void Deserialize(ArraySegment<byte> bytes)
        {

            this.deserializeStream.OpenStream(bytes, 0, BitStream.AccessMode.READ);

            MovementSyncOptions option = (MovementSyncOptions) this.deserializeStream.ReadByte();
            // Packets with an unknown option are dropped before anything else is read.
            if (!Enum.IsDefined(typeof(MovementSyncOptions), option))
                return;

            int syncByteCount = this.deserializeStream.ReadInt();
            // The count is bounded by the packet length, so a corrupt count such as 50 in a
            // 10-byte packet is rejected before the list is allocated.
            if (syncByteCount < 0 || syncByteCount > bytes.Count)
                return;

            List<byte> syncedBytes = new List<byte>(syncByteCount);
            for (int i = 0; i < syncByteCount; ++i)
                syncedBytes.Add(this.deserializeStream.ReadByte());

            ((IOptionallySynchronizedComponent) this.player.m_syncManager.optionalSyncedProperties[option])
                .ValueByteArray = syncedBytes;
        }

        public override void OnStart()
        {
            // The base start runs first. The streams must exist before any Serialize or
            // Deserialize call.
            base.OnStart();

            this.player = GetComponent<Player>();
            this.serializeStream = new BitStream();
            this.deserializeStream = new BitStream();
            if (!this.World.IsServer())
            {
                SetPlayerEnabled(false);

            }
        }

        void SyncPlayers()
        {
        }


        private void SetPlayerEnabled(bool enabled)
        {
            // Visibility and the movement state machine are always switched together, so a hidden
            // remote player is not also simulating movement.
            player.SetVisibilityByRange(enabled);
            player.m_movementStateMachine.Enabled = enabled;
        }
    }
}
