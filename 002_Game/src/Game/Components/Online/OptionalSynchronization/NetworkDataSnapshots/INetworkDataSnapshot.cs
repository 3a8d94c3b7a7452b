using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    public interface INetworkDataSnapshot<TMoveType>
    {
        /// <summary>
        /// Returns the movement state used at time of snapshot
        /// </summary>
        TMoveType Movement { get; }
        /// <summary>
        /// Returns the position of the player character at time of snapshot
        /// </summary>
        Vector3 Position { get; }
    }
}
