using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Ixtarex.Recast
{
    /// <summary>
    /// The level's navigation mesh: the tiles of polygons that the level gives it, each polygon with
    /// its area, and the obstacles that the dynamic blockers add while they are active. NavQuery
    /// answers paths over it.
    /// </summary>
    [Component("Recast/Navigation/Navigation Mesh", false)]
    public class NavMeshComponent : Component, INativeReference
    {
        /// <summary>
        /// Gives the navigation mesh links between points that its polygons do not join.
        /// </summary>
        public interface IOffMeshLinkProvider
        {
            IEnumerable<OffMeshLink> GetLinks();
        }

        public struct OffMeshLink
        {
            public Vector3 Start;
            public Vector3 End;
            public int AreaId;
            /// <summary>
            /// 1: the link can be taken both ways; 0: from Start to End only.
            /// </summary>
            public int Bidirectional;
        }

        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr NavMeshComponent_Construct();
        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        private static extern void NavMeshComponent_Destruct(IntPtr self);
        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NavMeshComponent_AddTile(IntPtr self, Vector3[] vertices, int vertexCount, int[] indices, int[] counts, int[] areas, int polygonCount);
        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NavMeshComponent_AddCylinderObstacle(IntPtr self, ref Vector3 position, float radius, float height);
        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NavMeshComponent_AddObstacle(IntPtr self, ref Vector3 position, IntPtr points, int pointCount, float height);
        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        private static extern void NavMeshComponent_RemoveObstacle(IntPtr self, int obstacleRef);
        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool NavMeshComponent_SnapToNavMesh(IntPtr self, ref Vector3 position, float maxDistance, out Vector3 snapped);
        [DllImport("NativeRecast", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NavMeshComponent_GetTriangles(IntPtr self, [Out] Vector3[] corners);

        private IntPtr self;

        public NavMeshComponent()
        {
            self = NavMeshComponent_Construct();
        }

        IntPtr INativeReference.Self
        {
            get
            {
                if (self == IntPtr.Zero)
                    throw new ObjectDisposedException(GetType().Name);
                return self;
            }
        }

        /// <summary>
        /// Dynamic obstacles need a tiled mesh; the blockers add none without it.
        /// </summary>
        public bool UseTiles { get; set; }

        /// <summary>
        /// The level's baked mesh, as its file holds it: one tile of one flat convex polygon, its
        /// corners in order around it (area 1); added when the component is created.
        /// </summary>
        public List<Vector3> BakedPolygon { get; } = new List<Vector3>();

        protected override void OnCreate()
        {
            base.OnCreate();
            if (BakedPolygon.Count > 2)
                AddTile(BakedPolygon.ToArray(), new[] { System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Range(0, BakedPolygon.Count)) }, new[] { 1 });
        }

        /// <summary>
        /// Raised when the mesh is baked again, which drops the obstacles added before.
        /// </summary>
        public event EventHandler OnBakedNavMesh;

        /// <summary>
        /// Adds one tile of the level's mesh: its vertices, each polygon as the indices of its
        /// corners in order around it (convex), and each polygon's area. Polygons join where they
        /// share an edge, across tiles too. Returns the tile's index.
        /// </summary>
        public int AddTile(Vector3[] vertices, int[][] polygons, int[] areas)
        {
            var counts = new int[polygons.Length];
            var indices = new List<int>();
            for (int i = 0; i < polygons.Length; i++)
            {
                counts[i] = polygons[i].Length;
                indices.AddRange(polygons[i]);
            }
            return NavMeshComponent_AddTile(((INativeReference)this).Self, vertices, vertices.Length, indices.ToArray(), counts, areas, polygons.Length);
        }

        /// <summary>
        /// An upright cylinder standing at position; returns its handle for RemoveObstacle.
        /// </summary>
        public int AddCylinderObstacle(Vector3 position, float radius, float height)
        {
            return NavMeshComponent_AddCylinderObstacle(((INativeReference)this).Self, ref position, radius, height);
        }

        /// <summary>
        /// A prism over the footprint of count points (Vector3s, relative to position) that data
        /// points at; the points are copied before the call returns.
        /// </summary>
        public int AddObstacle(Vector3 position, PinnedPointer data, int count, float height)
        {
            return NavMeshComponent_AddObstacle(((INativeReference)this).Self, ref position, (IntPtr)data, count, height);
        }

        /// <summary>
        /// Once the mesh is destroyed its obstacles are gone with it, and this removes nothing.
        /// </summary>
        public void RemoveObstacle(int obstacleRef)
        {
            if (self != IntPtr.Zero)
                NavMeshComponent_RemoveObstacle(self, obstacleRef);
        }

        /// <summary>
        /// The nearest point of the mesh within maxDistance (negative: any distance).
        /// </summary>
        public bool SnapToNavMesh(Vector3 position, float maxDistance, out Vector3 snapped)
        {
            return NavMeshComponent_SnapToNavMesh(((INativeReference)this).Self, ref position, maxDistance, out snapped);
        }

        /// <summary>
        /// The nearest point of the mesh that lies within the box of halfExtents about position.
        /// </summary>
        public bool SnapToNavMesh(Vector3 position, Vector3 halfExtents, out Vector3 snapped)
        {
            if (!SnapToNavMesh(position, halfExtents.Length, out snapped))
                return false;
            Vector3 d = snapped - position;
            return System.Math.Abs(d.X) <= halfExtents.X && System.Math.Abs(d.Y) <= halfExtents.Y && System.Math.Abs(d.Z) <= halfExtents.Z;
        }

        /// <summary>
        /// The nearest point of the mesh within maxDistance, or position itself when there is none.
        /// </summary>
        public Vector3 SnapToNavMesh(Vector3 position, float maxDistance)
        {
            return SnapToNavMesh(position, maxDistance, out Vector3 snapped) ? snapped : position;
        }

        /// <summary>
        /// The walkable polygons as triangles, three corners each, one after another.
        /// </summary>
        public Vector3[] GetNavMeshTriangles()
        {
            var self = ((INativeReference)this).Self;
            var corners = new Vector3[NavMeshComponent_GetTriangles(self, null) * 3];
            NavMeshComponent_GetTriangles(self, corners);
            return corners;
        }

        public Vector3[] GetAllTriangles()
        {
            return GetNavMeshTriangles();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (self != IntPtr.Zero)
            {
                NavMeshComponent_Destruct(self);
                self = IntPtr.Zero;
            }
        }
    }
}
