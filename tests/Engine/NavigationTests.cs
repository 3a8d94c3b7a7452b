/*
 * Builds tiled navigation meshes from flat grids and checks dynamic blockers and NavQuery. A
 * cylinder blocker over a cell prevents snapping there until it is disabled, and a box blocker
 * across a corridor removes the path. With tiles off, a blocker adds no obstacle. Without a
 * navmesh component, blockers still start and stop. Each blocker is followed by a world update so
 * its component has started before any query runs.
 */
using System;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Recast;
using Xunit;

namespace Tests.Engine
{
    public class NavigationTests : IDisposable
    {
        private readonly World world = new World(null, false, false);
        /// <summary>
        /// Set in the constructor to the world's global navmesh, with tiles on unless a test turns
        /// them off before adding a grid.
        /// </summary>
        private readonly NavMeshComponent navMesh;

        /// <summary>
        /// A level's mesh: cells of 10 by 10 on the ground, columns x 0..cols, rows z 0..rows, area 1.
        /// </summary>
        public NavigationTests()
        {
            Native.Register();
            navMesh = world.GlobalComponents.AddComponent<NavMeshComponent>();
            navMesh.UseTiles = true;
        }

        /// <summary>
        /// Vertices are stored row by row, (cols + 1) per row. For cols = 3, the cell at (0, 0)
        /// becomes the quad 0, 1, 5, 4 (v, v + 1, v + cols + 2, v + cols + 1). Every polygon gets
        /// area 1.
        /// </summary>
        private void AddGrid(int cols, int rows)
        {
            var vertices = new Vector3[(cols + 1) * (rows + 1)];
            for (int z = 0; z <= rows; z++)
                for (int x = 0; x <= cols; x++)
                    vertices[z * (cols + 1) + x] = new Vector3(x * 10, 0, z * 10);
            var polygons = new int[cols * rows][];
            for (int z = 0; z < rows; z++)
                for (int x = 0; x < cols; x++)
                {
                    int v = z * (cols + 1) + x;
                    polygons[z * cols + x] = new[] { v, v + 1, v + cols + 2, v + cols + 1 };
                }
            navMesh.AddTile(vertices, polygons, Enumerable.Repeat(1, cols * rows).ToArray());
        }

        private GameObject Blocker<T>(Vector3 position) where T : Component
        {
            var blocker = world.Root.AddGameObject(null, "blocker");
            blocker.WorldPosition = position;
            blocker.AddComponent<T>();
            // One update starts the new component, so its obstacle exists before the caller
            // queries.
            world.Update(0.016);
            return blocker;
        }

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void CylinderBlockerTagsTheAreaUnderItWhileActive()
        {
            AddGrid(3, 3);
            // The point (15, 0, 15) is the centre of the middle cell of the 3 by 3 grid, which
            // spans 10 to 20 on both axes.
            var blocker = Blocker<TagNavMeshDynamicCylinderBlockerComponent>(new Vector3(15, 0, 15));

            // Started, the blocker covers the centre with its obstacle; disabled, it takes it away.
            Assert.False(navMesh.SnapToNavMesh(new Vector3(15, 1, 15), 1f, out _));

            blocker.Enabled = false;
            Assert.True(navMesh.SnapToNavMesh(new Vector3(15, 1, 15), 1f, out _));
        }

        [Fact]
        public void BoxBlockerAcrossACorridorLeavesNoPath()
        {
            AddGrid(3, 1);
            using var query = new NavQuery(navMesh);
            // The blocker sits in the middle cell, between the start in the first cell at x 5 and
            // the goal in the last cell at x 25.
            Blocker<TagNavMeshDynamicBoxBlockerComponent>(new Vector3(15, 0, 5));

            Assert.False(query.ComputePath(new Vector3(5, 0, 5), new Vector3(25, 0, 5), 16));
            Assert.False(query.PathFound);
        }

        [Fact]
        public void BlockerWithoutTilesAddsNoObstacle()
        {
            // Turned off before the grid is added, so the tile is built without tiles.
            navMesh.UseTiles = false;
            AddGrid(3, 1);
            using var query = new NavQuery(navMesh);
            Blocker<TagNavMeshDynamicCylinderBlockerComponent>(new Vector3(15, 0, 5));

            Assert.True(query.ComputePath(new Vector3(5, 0, 5), new Vector3(25, 0, 5), 16));
        }

        [Fact]
        public void BlockersInALevelWithoutNavMeshStartAndStopWithNoObstacle()
        {
            // With the navmesh removed first, both blockers have to start, be disabled and be
            // destroyed without one.
            world.GlobalComponents.RemoveComponent(navMesh);
            var cylinder = Blocker<TagNavMeshDynamicCylinderBlockerComponent>(new Vector3(15, 0, 5));
            var box = Blocker<TagNavMeshDynamicBoxBlockerComponent>(new Vector3(15, 0, 5));

            Assert.True(box.GetComponent<TagNavMeshDynamicBoxBlockerComponent>().Started);
            cylinder.Enabled = false;
            box.Destroy();
        }

        [Fact]
        public void DisposedQueryRefusesCalls()
        {
            AddGrid(1, 1);
            var query = new NavQuery(navMesh);
            query.Dispose();
            // A second Dispose is accepted, but any later use such as reading PathFound throws
            // ObjectDisposedException.
            query.Dispose();

            Assert.Throws<ObjectDisposedException>(() => query.PathFound);
        }
    }
}
