/*
 * Movement snapshot that also records which zipline was started and when.
 */
using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    public interface IZiplineNetworkDataSnapshot<TMoveType> : INetworkDataSnapshot<TMoveType>
    {
        short ZiplineStartID { get; }
        Time TimeOfZiplineStart { get; }
    }
}
