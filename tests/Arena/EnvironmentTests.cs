using System;
using System.Linq;
using Ixtarex.Engine;
using TORBELIX.sim.DynamicEnvironment;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Movement and environment: the elevator's cycle on the server's clock.</summary>
    public class EnvironmentTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        [Fact]
        public void ElevatorWaitsRisesWaitsAndComesBackOnTheServerClock()
        {
            var go = world.Root.AddGameObject(null, "Elevator");
            go.WorldPosition = new Vector3(3, 1, 0);
            var deck = world.Root.AddGameObject(null, "Deck");
            var elevator = go.AddComponent<Elevator>();
            elevator.ElevetionHight = 10f;
            elevator.ElevetionSpeed = 5f;
            elevator.WaitingTime = 2f;
            elevator.ElevatorMesh = deck.AddComponent<MeshComponent>();

            // Frames of half a second: the height at 1 s, 4.5 s (half way up), 8 s (top) and 11.5 s (half way down).
            var heights = new float[4];
            int[] at = { 2, 9, 16, 23 };
            for (int frame = 1, i = 0; i < at.Length; frame++)
            {
                world.Update(0.5);
                if (frame == at[i])
                    heights[i++] = go.WorldPosition.Y;
            }
            // (The level's first frame had run: the clock is a frame on.)
            Assert.All(new[] { 1f, 6f, 11f, 6f }.Zip(heights), h => Assert.Equal(h.First, h.Second, 0.2f));
            Assert.Equal(heights[3], deck.WorldPosition.Y);
            Assert.Equal(3f, go.WorldPosition.X);
        }
    }
}
