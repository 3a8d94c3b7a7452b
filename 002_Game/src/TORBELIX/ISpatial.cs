/*
 * Simulation object that also exposes a position in world space.
 */
using Ixtarex.Engine;

namespace TORBELIX
{
    public interface ISpatial : ISimObject
    {
        Vector3 WorldPosition { get; }
    }
}
