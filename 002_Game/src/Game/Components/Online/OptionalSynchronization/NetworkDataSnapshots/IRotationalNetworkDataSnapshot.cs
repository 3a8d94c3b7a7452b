/*
 * Movement snapshot extended with a rotation alongside the base position and movement state.
 */
using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    public interface IRotationalNetworkDataSnapshot<TMoveType> : INetworkDataSnapshot<TMoveType>
    {
        Quaternion Rotation { get; } 
    }
}
