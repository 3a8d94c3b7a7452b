/*
 * Movement snapshot that also records the jetpack's remaining air time.
 */
namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    public interface IJetPackNetworkDataSnapshot<TMoveType> : INetworkDataSnapshot<TMoveType>
    {
        float AirTimeLeft { get; }
    }
}
