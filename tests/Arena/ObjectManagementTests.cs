using System;
using System.Linq;
using Ixtarex.Engine;
using Game.Components.Sim.Navigation;
using TORBELIX;
using TORBELIX.sim;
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

        /// <summary>A sim object of type T made at at; it joins the world's partition when it starts.</summary>
        private T Add<T>(Vector3 at) where T : SpatialObject
        {
            var go = world.Root.AddGameObject(null, typeof(T).Name);
            go.WorldPosition = at;
            return go.AddComponent<T>();
        }

        [Fact]
        public void PartitionFindsObjectsByKindWithinTheRadiusAndFollowsMoves()
        {
            var partition = world.FindSpatialPartitioner();
            partition.Resolution = 1f;
            var near = Add<NavCircle>(new Vector3(1, 0, 1));
            var high = Add<NavCircle>(new Vector3(1, 5, 0));
            var far = Add<NavCircle>(new Vector3(40, 0, -30));
            var target = Add<DebugTargetComponent>(new Vector3(0, 0, 2));
            world.Update(1.0 / 60);

            // A sphere counts height; a cylinder does not. A query for a kind finds its subkinds.
            Assert.Equal(new[] { near }, partition.FindWithinSphere<NavCircle>(Vector3.Zero, 3f));
            Assert.Equal(new ITarget[] { target }, partition.FindWithinSphere<ITarget>(Vector3.Zero, 3f));
            Assert.Equal(2, partition.FindWithinSphere<SpatialObject>(Vector3.Zero, 3f).Count());
            Assert.Equal(3, partition.FindWithinCylinder<SpatialObject>(Vector3.Zero, 3f).Count());

            // A move tells the partition before the position changes; the tree grows to cover the new cell.
            far.SetWorldPosition(new Vector3(2, 0, 0));
            world.Update(1.0 / 60);
            Assert.Contains(far, partition.FindWithinSphere<NavCircle>(Vector3.Zero, 3f));

            // An object that is no longer active leaves it.
            near.Enabled = false;
            world.Update(1.0 / 60);
            Assert.DoesNotContain(near, partition.FindWithinCylinder<NavCircle>(Vector3.Zero, 3f));
        }
    }
}
