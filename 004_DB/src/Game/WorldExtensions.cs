/*
 * World extension that takes a SendOrPostCallback and optional state, null by default.
 */
using Ixtarex.Engine;
using System.Threading;

namespace Game
{
    public static class WorldExtensions
    {
        public static void PostIfLoading(this World self, SendOrPostCallback callback, object state = null)
        {
        }
    }
}
