using System;
using System.Linq;
using Ixtarex.Engine;
using TORBELIX;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Object management: the spatial partition and its pooled quad trees.</summary>
    public class ObjectManagementTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        private class Thing : ISpatial
        {
            private static int next;
            private readonly int id = next++;
            public Vector3 WorldPosition { get; set; }
            public int GetInstanceID() => id;
        }

        private class OtherThing : Thing
        {
        }

        [Fact]
        public void PartitionFindsObjectsByKindWithinTheRadiusAndFollowsMoves()
        {
            var partition = world.Root.AddGameObject(null, "SpatialPartitioner").AddComponent<SpatialBucketPartioningComponent>();
            partition.Resolution = 1f;
            var near = new Thing { WorldPosition = new Vector3(1, 0, 1) };
            var high = new Thing { WorldPosition = new Vector3(1, 5, 0) };
            var far = new Thing { WorldPosition = new Vector3(40, 0, -30) };
            var other = new OtherThing { WorldPosition = new Vector3(0, 0, 2) };
            foreach (var thing in new[] { near, high, far, other })
                partition.AddSpatialObject(thing);
            world.Update(1.0 / 60);

            // A sphere counts height; a cylinder does not. A query for a kind finds its subkinds.
            Assert.Equal(new[] { near }, partition.FindWithinSphere<Thing>(Vector3.Zero, 3f, x => !(x is OtherThing)));
            Assert.Equal(2, partition.FindWithinSphere<Thing>(Vector3.Zero, 3f).Count());
            Assert.Equal(3, partition.FindWithinCylinder<Thing>(Vector3.Zero, 3f).Count());
            Assert.Equal(new Thing[] { other }, partition.FindWithinSphere<OtherThing>(Vector3.Zero, 3f));

            // A move is told before the position changes; the tree grows to cover the new cell.
            partition.MoveSpatialObject(far, new Vector3(2, 0, 0));
            far.WorldPosition = new Vector3(2, 0, 0);
            world.Update(1.0 / 60);
            Assert.Contains(far, partition.FindWithinSphere<Thing>(Vector3.Zero, 3f));

            partition.RemoveSpatialObject(near);
            world.Update(1.0 / 60);
            Assert.DoesNotContain(near, partition.FindWithinCylinder<Thing>(Vector3.Zero, 3f));
        }
    }
}
