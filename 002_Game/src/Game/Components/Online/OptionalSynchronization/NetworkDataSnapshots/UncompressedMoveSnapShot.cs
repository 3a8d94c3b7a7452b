/*
 * Carries a movement value of the generic move type and a position, stored uncompressed as plain
 * properties.
 */
using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    public class UnCompressedMoveSnapShot<TMoveType> : INetworkDataSnapshot<TMoveType>
    {
        public TMoveType Movement { get; set; }

        public Vector3 Position { get; set; }
        
    }
}
