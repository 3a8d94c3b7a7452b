/*
 * Checks how meshes are grouped for batching. The run-time batcher sorts meshes under a root into
 * groups keyed by their render-layer array, with each group split by whether the meshes cast
 * shadows. The static batch system collects meshes under branches tagged for static batching and
 * skips branches tagged to be ignored. The render-layer comparer matches arrays element by element
 * in order but hashes them by their sum. The batcher's private grouping is read by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Engine
{
    public class BatchingTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public BatchingTests()
        {
            Native.Register();
        }

        public void Dispose()
        {
            world.Dispose();
        }

        /// <summary>
        /// Adds a child object carrying a mesh with the given layers and shadow flag, so each mesh
        /// sits on its own game object.
        /// </summary>
        private MeshComponent Mesh(GameObject parent, string name, int[] layers, bool shadow)
        {
            var mesh = parent.AddGameObject(null, name).AddComponent<MeshComponent>();
            mesh.RenderLayers = layers;
            mesh.CastShadow = shadow;
            return mesh;
        }

        /// <summary>The batcher's groups: per render-layer list, the meshes without and with shadows.</summary>
        private static Dictionary<int[], Tuple<HashSet<MeshComponent>, HashSet<MeshComponent>>> Groups(RunTimeBatcherComponent batcher)
        {
            return (Dictionary<int[], Tuple<HashSet<MeshComponent>, HashSet<MeshComponent>>>)typeof(RunTimeBatcherComponent)
                .GetField("MeshComponentsByRenderLayers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(batcher);
        }

        [Fact]
        public void RunTimeBatcherGroupsMeshesByLayersAndShadow()
        {
            var town = world.Root.AddGameObject(null, "Town");
            var batcher = town.AddComponent<RunTimeBatcherComponent>();
            ((IFastAccess)batcher).SetFastValue(2, 0, true);
            var roof = Mesh(town, "Roof", new[] { 1, 2 }, false);
            var wall = Mesh(town, "Wall", new[] { 1, 2 }, true);
            var sign = Mesh(town, "Sign", new[] { 2, 1 }, false);
            // A mesh with null layers ends up in the group keyed { 0 }.
            var ground = Mesh(town, "Ground", null, false);

            batcher.Add(town);
            var groups = Groups(batcher);
            // There are three groups: { 1, 2 } and { 2, 1 } stay apart because order matters, and
            // { 0 } holds the mesh without layers.
            Assert.Equal(3, groups.Count);
            Assert.Equal(new[] { roof }, groups[new[] { 1, 2 }].Item1);
            Assert.Equal(new[] { wall }, groups[new[] { 1, 2 }].Item2);
            Assert.Equal(new[] { sign }, groups[new[] { 2, 1 }].Item1);
            Assert.Equal(new[] { ground }, groups[new[] { 0 }].Item1);

            // Removing the wall's object empties the shadow set of { 1, 2 } and leaves the batch
            // count at zero.
            batcher.Remove(wall.GameObject);
            Assert.Empty(groups[new[] { 1, 2 }].Item2);
            Assert.Equal(0, batcher.BatchCount);
            batcher.Dispose();
        }

        [Fact]
        public void StaticBatchingTakesTaggedBranchesButNotIgnoredOnes()
        {
            var level = world.Root.AddGameObject(null, "Level");
            var houses = level.AddGameObject(null, "Houses");
            // Only House is expected. DoorMesh sits under a branch tagged to be ignored inside the
            // tagged branch, and Untagged is not under any tagged branch.
            houses.AddComponent<TagStaticBatchingComponent>();
            var house = Mesh(houses, "House", null, false);
            var door = houses.AddGameObject(null, "Door");
            door.AddComponent<TagStaticBatchingIgnoreComponent>();
            Mesh(door, "DoorMesh", null, false);
            Mesh(level, "Untagged", null, false);

            var system = world.GlobalComponents.AddComponent<BatchSystemComponent>();
            Assert.Equal(new[] { house }, system.GetStaticBatchMeshes(level));
        }

        [Fact]
        public void RenderLayerListsMatchInOrderAndHashBySum()
        {
            var comparer = new RenderLayersComparer();
            Assert.True(comparer.Equals(new[] { 3, 4 }, new[] { 3, 4 }));
            Assert.False(comparer.Equals(new[] { 3, 4 }, new[] { 4, 3 }));
            Assert.False(comparer.Equals(null, new int[0]));
            // Both arrays sum to 7, so their hashes are equal even though Equals keeps them apart;
            // such keys share a hash but remain distinct dictionary entries.
            Assert.Equal(comparer.GetHashCode(new[] { 3, 4 }), comparer.GetHashCode(new[] { 4, 3 }));
        }
    }
}
