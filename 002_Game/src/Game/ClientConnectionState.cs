/*
 * Lists the stages a client connection can be in, from connecting to fully ready.
 */
namespace Game
{
    public enum ClientConnectionState
    {
        Connecting,
        ReadyForRPCOnly,
        ReadyForAll
    }
}
