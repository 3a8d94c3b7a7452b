namespace Game.Components.Online.OptionalSynchronization.NetworkDataSnapshots
{
    /// <summary>
    /// A snapshot taken during a jump (ladder jump, server bounce back): the jump states read its positions.
    /// </summary>
    public interface IJumpNetworkDataSnapshot<TMoveType> : INetworkDataSnapshot<TMoveType>
    {
    }
}
