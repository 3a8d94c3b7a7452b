// Stand-in: the engine's replication of a character: the engine asks the character's component for
// its state as bytes (Serialize) on the server's end and hands them to Deserialize on the clients',
// and turns a character's synchronization on or off (SetSyncEnabled) as it becomes relevant to a
// client. In one process both ends are the same object; what the component does is its own.
using System;

namespace Ixtarex.Engine
{
    public abstract class CharacterSynchronizationComponent : Component
    {
        /// <summary>Where the character is, as the replication reads and sets it.</summary>
        public virtual Vector3 Position { get; set; }

        /// <summary>Turns this character's synchronization on or off; other is the character it is relevant to.</summary>
        public virtual void SetSyncEnabled(bool enabled, CharacterSynchronizationComponent other)
        {
        }

        public abstract ArraySegment<byte> Serialize();

        public abstract void Deserialize(ArraySegment<byte> bytes);
    }
}
