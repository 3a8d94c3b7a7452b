// Stand-in: the network id of a game object, by which both ends name it (one process: a number
// given to each object the first time it is asked, unique in the process; a client's object has its
// server twin's).
using System.Threading;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        private static int lastNetworkId;
        private int networkId;

        public int GetNetworkId()
        {
            var twin = World?.Peer != null && !World.IsServer() ? Replication.TwinOf(this) : null;
            if (twin != null)
                return twin.GetNetworkId();
            if (networkId == 0)
                networkId = Interlocked.Increment(ref lastNetworkId);
            return networkId;
        }
    }
}
