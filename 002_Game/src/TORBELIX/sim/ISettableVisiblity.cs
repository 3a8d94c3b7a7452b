/*
 * Positioned object whose visibility can be set and queried, with a focal point and a
 * terrain-occlusion flag.
 */
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    public interface ISettableVisiblity : ISpatial
    {
        void SetVisibility(bool visible);
        bool CanBeOccludedByTerrain { get; }
        bool IsVisible { get; }
        Vector3 FocalPoint { get; }
    }
}
