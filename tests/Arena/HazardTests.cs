using System;
using Game;
using Game.Components.Sim;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>The hazard area shrinks and hurts those outside it once the game has started (issue 12, job 5).</summary>
    public class HazardTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load("Global Components: Game.Components.Sim.LevelMetadata");

        public void Dispose()
        {
            world.Dispose();
        }

        private void Run(double seconds)
        {
            for (int i = 0; i < seconds / 0.25; i++)
                world.Update(0.25);
        }

        [Fact]
        public void RingShrinksFromTheStartAndHurtsThoseOutsideAfterItsDelay()
        {
            // Radius 100 closing 2 a second, 5 damage a second after 10 s; its end location is its own centre.
            world.GetGlobalComponent<LevelMetadata>().MapBounds = new AxisBox3(new Vector3(60, 0, -40), new Vector3(140, 10, 40));
            var go = world.Root.AddGameObject(null, "Hazard");
            go.WorldPosition = new Vector3(100, 0, 0);
            var hazard = go.AddComponent<HazardAreaComponent>();
            go.AddGameObject(null, "End").AddComponent<HazardEndLocationComponent>();
            // Both drop at the start area's point (none here: the origin), on the ring's edge.
            var a = ArenaLevel.AddPlayer(world, "A", Vector3.Zero);
            var b = ArenaLevel.AddPlayer(world, "B", Vector3.Zero);
            var session = world.GetGlobalComponent<GameplaySessionComponent>();
            session.JoiningSeconds = 0.5f;
            session.SpawnSeconds = 0.5f;
            while (session.GamePhase != GameplaySessionComponent.GameSessionPhase.Started)
                world.Update(0.25);

            Run(9.5);
            Assert.Equal(100f - 2f * 9.5f, hazard.GetCurrentRadius(), 2);
            Assert.Equal((100f, 100f), (a.Health, b.Health));
            Assert.True(hazard.PositionIsInHazardArea(a.WorldPosition));
            Assert.False(hazard.PositionIsInHazardArea(new Vector3(100, 0, 70)));

            Run(4);
            Assert.Equal(100f - 2f * 13.5f, hazard.GetCurrentRadius(), 2);
            Assert.Equal((80f, 80f), (a.Health, b.Health));
            Assert.True(hazard.IsHazzardActivated);
        }
    }
}
