/*
 * Zipline point naming the path and point it links to, with the direction and time offset for
 * starting on that path.
 */
using Ixtarex.Engine;

namespace Game.Components.Sim.ZipLines
{
    [Component("ZipLines/ZiplineLinkPoint", true)]
    public class ZiplineLinkPoint : ZipLinePoint
    {
        public ZiplinePath LinkTarget { get; set; }
        public ZipLinePoint LinkPoint { get; set; }

        public bool PathStartLinkDirection { get; set; }
        public float PathStartTransitionTimeOffset { get; set; }
    }
}
