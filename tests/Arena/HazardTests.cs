using System;
using Game;
using Game.Components.Sim;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>The hazard area shrinks and hurts those outside it once the game has started.</summary>
    public class HazardTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        private void Run(double seconds)
        {
            for (int i = 0; i < seconds / 0.25; i++)
                world.Update(0.25);
        }

        [Fact]
        public void RingShrinksFromTheStartAndHurtsThoseOutsideAfterItsDelay()
        {
            // The level's ring: radius 100 closing 2 a second from the map's centre towards its end location (4, 2),
            // 5 damage a second after 10 s. A stands at the map's corner, 50 from the end location; B by it.
            var hazard = HazardAreaComponent.GetHazardAreaComponent(world);
            var a = ArenaLevel.AddPlayer(world, "A");
            var b = ArenaLevel.AddPlayer(world, "B");
            ArenaLevel.StartMatch(world);
            a.BetaHackSpawnPlayer(new Vector2(38, 38), false);
            b.BetaHackSpawnPlayer(new Vector2(4, 2), false);

            Run(9.5);
            Assert.Equal(100f - 2f * 9.5f, hazard.GetCurrentRadius(), 1);
            Assert.False(hazard.PositionIsInHazardArea(a.WorldPosition));
            Assert.False(hazard.IsHazzardActivated);

            // At 30 s the ring (40) has passed A some 5 s before: A has taken a few ticks, B none.
            Run(20.5);
            Assert.Equal(100f - 2f * 30f, hazard.GetCurrentRadius(), 1);
            Assert.True(hazard.IsHazzardActivated);
            Assert.True(hazard.PositionIsInHazardArea(a.WorldPosition));
            Assert.InRange(a.Health, 650f, 800f);
            Assert.Equal(1000f, b.Health);

            // At 40 s the ring (20) has reached its end location and pauses there; it still hurts tick by tick: B, moved
            // out of it, has taken some 5 ticks 5 s into the pause.
            Run(10.5);
            Assert.Equal(20f, hazard.GetCurrentRadius(), 1);
            Assert.Equal((4f, 2f), (MathF.Round(hazard.WorldPosition.X, 1), MathF.Round(hazard.WorldPosition.Z, 1)));
            b.BetaHackSpawnPlayer(new Vector2(4, 32), false);
            Run(5);
            Assert.InRange(b.Health, 700f, 800f);
        }
    }
}
