using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;

namespace TORBELIX
{
    /// <summary>
    /// Exact queries of a spatial partitioner: its coarse search, kept to the objects of type T that
    /// lie within the radius (in 3D for a sphere, on the ground plane for a cylinder) and that the
    /// predicate accepts, each once.
    /// </summary>
    public static class SpatialPartitionExtensions
    {
        public static IEnumerable<T> FindWithinSphere<T>(this SpatialPartitionBaseComponent partition, Vector3 position, float radius, Func<T, bool> predicate = null) where T : ISpatial
        {
            return Find(partition, position, radius, predicate, x => Vector3.DistanceSq(x.WorldPosition, position));
        }

        public static IEnumerable<T> FindWithinCylinder<T>(this SpatialPartitionBaseComponent partition, Vector3 position, float radius, Func<T, bool> predicate = null) where T : ISpatial
        {
            return Find(partition, position, radius, predicate, x => GroundDistanceSq(x.WorldPosition, position));
        }

        private static List<T> Find<T>(SpatialPartitionBaseComponent partition, Vector3 position, float radius, Func<T, bool> predicate, Func<T, float> distanceSq) where T : ISpatial
        {
            float radiusSq = radius * radius;
            return partition.FindWithinCoarseProximity<T>(position, radius).OfType<T>()
                .Where(x => distanceSq(x) <= radiusSq && (predicate == null || predicate(x)))
                .Distinct()
                .ToList();
        }

        private static float GroundDistanceSq(Vector3 a, Vector3 b)
        {
            float x = a.X - b.X;
            float z = a.Z - b.Z;
            return x * x + z * z;
        }
    }
}
