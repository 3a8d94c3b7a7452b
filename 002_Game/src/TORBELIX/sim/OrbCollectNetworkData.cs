/*
 * Records which orb, by index, was collected by which player index.
 */
namespace TORBELIX.sim
{
    public class OrbCollectNetworkData
    {
        public int OrbIndex { get; set; }
        public short PlayerIndex { get; set; }
    }
}
