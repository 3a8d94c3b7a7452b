using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;

namespace Ixtarex.Recast
{
    /// <summary>
    /// Paths over the level's navigation mesh (the first active NavMeshComponent of the world), for
    /// components that find their way, such as bots.
    /// </summary>
    [Component("Navigation/NavQuery", false)]
    public class NavQueryComponent : Component
    {
        private NavQuery query;
        private NavMeshComponent queryMesh;

        /// <summary>
        /// The path from start to end (at most maxPoints points; negative: any number), both first snapped
        /// to the mesh within the box of halfExtents. False when either end is off the mesh or no path joins them.
        /// </summary>
        public bool ComputePathForSingleDestination(Vector3 start, Vector3 end, int maxPoints, Vector3 halfExtents, out List<Vector3> path)
        {
            path = null;
            var navMesh = World.EnumerateActiveComponents<NavMeshComponent>().FirstOrDefault();
            if (navMesh == null || !navMesh.SnapToNavMesh(start, halfExtents, out Vector3 from) || !navMesh.SnapToNavMesh(end, halfExtents, out Vector3 to))
                return false;
            if (query == null || queryMesh != navMesh)
            {
                query?.Dispose();
                query = new NavQuery(navMesh);
                queryMesh = navMesh;
            }
            if (!query.ComputePath(from, to, maxPoints < 0 ? int.MaxValue : maxPoints) || !query.PathFound)
                return false;
            path = query.PathPoints.ToList();
            return path.Count > 0;
        }

        protected override void OnDestroy()
        {
            query?.Dispose();
            query = null;
            base.OnDestroy();
        }
    }
}
