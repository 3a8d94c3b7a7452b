using UserInterface.Core.Navigation;

namespace Ixtarex.Casper.Cluster
{
    /// <summary>The cluster connection of the running game: the session it is signed in with (none before).</summary>
    public class ClusterManager
    {
        public static ClusterManager Instance { get; set; }

        public SessionInfo Session { get; set; }
    }
}
