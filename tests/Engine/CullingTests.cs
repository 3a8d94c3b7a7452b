/*
 * Checks the visibility system. After one world update, a detector and a dynamic cull component
 * show up in the world's PvsGraph. The dynamic cull's list of bounded components follows their
 * enabled state. The culling grid turns positions into integer cell keys by flooring position
 * divided by cell size, and rebuilds its point order when the cell size changes.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Engine
{
    public class CullingTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void DetectorsAndDynamicObjectsReachTheVisibleSet()
        {
            var viewer = world.Root.AddGameObject(null, "Viewer");
            viewer.LocalPosition = new Vector3(10f, 0f, 0f);
            var detector = viewer.AddComponent<VisibleSetDetector>();
            ((IFastAccess)detector).SetFastValue(0, 0, VisibilityMode.Frustum);

            var car = world.Root.AddGameObject(null, "Car");
            var cull = car.AddComponent<VisibleSetDynamicCull>();
            var body = car.AddComponent<MeshComponent>();
            var wheel = car.AddGameObject(null, "Wheel").AddComponent<SpriteComponent>();
            // A single update is what registers the detector mode and the car in the graph.
            world.Update(MainLoop.FrameTime);

            var graph = world.GetGraph<PvsGraph>();
            Assert.Equal(VisibilityMode.Frustum, graph.detectorMode);
            Assert.Contains(car, graph.dynamicTasks);

            // The list holds the car's mesh and the sprite on its child. It shrinks when the
            // sprite is disabled and grows back when it is enabled, so every read reflects the
            // current enabled state.
            cull.ComponentCacheBehavior = VisibleSetDynamicCull.BoundedCacheBehavior.DynamicCache;
            Assert.Equal(new IBounded[] { body, wheel }, cull.ActiveBoundedComponents);
            wheel.Enabled = false;
            Assert.Equal(new IBounded[] { body }, cull.ActiveBoundedComponents);
            wheel.Enabled = true;
            Assert.Equal(2, cull.ActiveBoundedComponents.Count);

            // Freezing one detector is expected to set the graph-wide freeze flag.
            detector.Freeze = true;
            Assert.True(graph.freezeDetectors);
        }

        [Fact]
        public void GridCellsFloorNegativePositionsAndFollowTheCellSize()
        {
            // -1 / 4 = -0.25 floors to -1, and 9 / 4 = 2.25 floors to 2; flooring rather than
            // truncating puts negative positions in the lower cell.
            var key = new CullingGrid.Key(new Vector2(-1f, 9f), 4f);
            Assert.Equal((-1, 2), (key.X, key.Y));
            // The expected keys match a box reaching from -5 to 5 in x and from -3 to 3 in y:
            // floor(-5/4) = -2, floor(-3/4) = -1, floor(5/4) = 1 and floor(3/4) = 0.
            CullingGrid.Key.GetRangeEdgeKeys(new AxisBox2(new Vector2(0f, 0f), new Vector2(5f, 3f)), 4f, out var min, out var max);
            Assert.Equal((-2, -1, 1, 0), (min.X, min.Y, max.X, max.Y));

            var far = new PvsManager.ObjectInfo { position = new Vector2(5f, 5f) };
            var mid = new PvsManager.ObjectInfo { position = new Vector2(2f, 2f) };
            var near = new PvsManager.ObjectInfo { position = new Vector2(1f, 0f) };
            var grid = new CullingGrid(4f, null);
            grid.Add(far);
            grid.Add(mid);
            grid.Add(near);
            grid.PositionSelector = o => o.position;
            Assert.Equal(new[] { far, near, mid }, grid.AllPoints);

            // At cell size 100 all three points fall in cell (0, 0). The selector is assigned
            // again after the size change, before the order is read.
            grid.CellSize = 100f;
            grid.PositionSelector = o => o.position;
            Assert.Equal(new[] { near, mid, far }, grid.AllPoints);
        }
    }
}
