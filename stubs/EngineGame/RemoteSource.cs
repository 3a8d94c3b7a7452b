// Stand-in: the engine's sender of a remote call (built with the parts: it names the platform's
// Credential).
using Ixtarex.OnlinePlatform;

namespace Ixtarex.Engine
{
    /// <summary>
    /// Who sent a remote call: the engine hands it to a remote method as its last parameter. FedId is
    /// the sender's platform credential, or null when the sender is this process's own player.
    /// </summary>
    public class RemoteSource
    {
        public Credential FedId { get; set; }
    }
}
