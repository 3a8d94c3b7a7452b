/*
 * Contract for checking authority, both locally and for the source of an incoming remote call.
 */
using Ixtarex.Engine;

namespace Game.Components.Online
{
    public interface INetworkAuthorityDefiner
    {
        bool HasAuthority { get; }
        string ID { get; }
        short Index { get; }
        bool RPCHasAuthority(RemoteSource source);
    }
}
