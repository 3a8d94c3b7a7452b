using System;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Movement and environment: a player at a zip line's start rides it to its end.</summary>
    public class ZipLineTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        [Fact]
        public void APlayerAtTheStartRidesTheZipLineToItsEndAndDropsOff()
        {
            // The level's line: its start at (5, -20), its rail from 6 high there down to 4 high at (20, -20), its
            // speed falling from 10 to the path's end speed, 0.
            var a = ArenaLevel.AddPlayer(world, "A");
            world.Update(0.05);
            a.BetaHackSpawnPlayer(new Vector2(5, -20), false);

            // The player at the start, once it stands there, is put on the line, hangs from it and slides down it to its end.
            for (int i = 0; i < 20 && a.m_movementStateMachine.CurrentStateKey != DBGame.MovementStateType.ZIPLINE; i++)
                world.Update(0.05);
            Assert.Equal(DBGame.MovementStateType.ZIPLINE, a.m_movementStateMachine.CurrentStateKey);
            Assert.Equal(new Vector3(5, 6, -20), a.WorldPosition);
            float x = 5f;
            int frames = 0;
            while (frames++ < 100 && a.m_movementStateMachine.CurrentStateKey == DBGame.MovementStateType.ZIPLINE)
            {
                world.Update(0.05);
                Assert.True(a.WorldPosition.X >= x && a.WorldPosition.Y > 3.9f, "on the line: " + a.WorldPosition);
                x = a.WorldPosition.X;
            }
            // Let go at the end, it drops to the ground below it.
            for (int i = 0; i < 30; i++)
                world.Update(0.05);
            Assert.Equal(new Vector3(20, 0, -20), a.WorldPosition);
        }
    }
}
