// Stand-in: the engine's set whose content the synchronization can send (a plain hash set here:
// synced values are already at the other end in one process).
using System.Collections.Generic;

namespace Ixtarex.Util
{
    public class SynchronizationFriendlyHashSet<T> : HashSet<T>
    {
        public SynchronizationFriendlyHashSet() { }

        public SynchronizationFriendlyHashSet(IEnumerable<T> collection) : base(collection) { }
    }
}
