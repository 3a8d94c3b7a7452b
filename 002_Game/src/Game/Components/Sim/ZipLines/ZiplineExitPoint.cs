/*
 * Zipline point component that adds no data of its own.
 */
using Ixtarex.Engine;

namespace Game.Components.Sim.ZipLines
{
    [Component("ZipLines/ZiplineExitPoint", true)]
    public class ZiplineExitPoint : ZipLinePoint
    {

    }
}
