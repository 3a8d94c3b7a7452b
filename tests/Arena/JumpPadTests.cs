using System;
using Ixtarex.Engine;
using TORBELIX.sim;
using TORBELIX.sim.DynamicEnvironment;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Movement and environment: a jump pad throws up the player that stands on it.</summary>
    public class JumpPadTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        [Fact]
        public void JumpPadThrowsUpThePlayerOnItAndItLandsThere()
        {
            var a = ArenaLevel.AddPlayer(world, "A");
            var b = ArenaLevel.AddPlayer(world, "B");
            world.Update(0.05);
            a.BetaHackSpawnPlayer(new Vector2(5, 0), false);
            b.BetaHackSpawnPlayer(new Vector2(-5, 0), false);
            // Dropped there, A lands where the pad comes.
            for (int i = 0; i < 20 && a.WorldPosition.Y > 0; i++)
                world.Update(0.05);
            var pad = world.LevelComponents.AddGameObject(null, "Pad");
            pad.WorldPosition = new Vector3(5, 0, 0);
            pad.AddComponent<JumpPad>().Radius = 1f;

            float top = 0f, bTop = 0f;
            for (int i = 0; i < 20; i++)
            {
                world.Update(0.05);
                top = Math.Max(top, a.WorldPosition.Y);
                bTop = Math.Max(bTop, b.WorldPosition.Y);
                if (i == 5)
                    Assert.Equal(DBGame.MovementStateType.JumpPad, a.m_movementStateMachine.CurrentStateKey);
            }
            // Up about 2 units and back down on the pad's spot; the player off the pad stays on the ground.
            Assert.InRange(top, 2f, 2.5f);
            Assert.Equal(new Vector3(5, 0, 0), a.WorldPosition);
            Assert.Equal(0f, bTop);
        }
    }
}
