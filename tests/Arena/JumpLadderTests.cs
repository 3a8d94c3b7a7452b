using System;
using Ixtarex.Engine;
using TORBELIX.sim;
using TORBELIX.sim.DynamicEnvironment;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Movement and environment: a jump ladder throws the player that enters it to its end point.</summary>
    public class JumpLadderTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        [Fact]
        public void AJumpLadderThrowsThePlayerOnAnArcToItsEndPoint()
        {
            var ladder = world.LevelComponents.AddGameObject(null, "Ladder");
            ladder.WorldPosition = new Vector3(5, 0, 0);
            var end = world.LevelComponents.AddGameObject(null, "Ladder End");
            end.WorldPosition = new Vector3(15, 0, 4);
            var jump = ladder.AddComponent<JumpLadder>();
            jump.EndPoint = end;
            jump.Radius = 1f;
            var a = ArenaLevel.AddPlayer(world, "A");
            world.Update(0.05);
            a.BetaHackSpawnPlayer(new Vector2(5, 0), false);

            // It enters the ladder's jump, rises to about the ladder's jump height and comes down on the end point.
            float top = 0f;
            int frames = 0;
            while (frames++ < 20 && a.m_movementStateMachine.CurrentStateKey != DBGame.MovementStateType.JumpLadder)
                world.Update(0.05);
            while (frames++ < 100 && a.m_movementStateMachine.CurrentStateKey == DBGame.MovementStateType.JumpLadder)
            {
                world.Update(0.05);
                top = Math.Max(top, a.WorldPosition.Y);
            }
            Assert.InRange(top, 9.5f, 11f);
            Assert.Equal(15f, a.WorldPosition.X, 3);
            Assert.Equal(0f, a.WorldPosition.Y, 3);
            Assert.Equal(4f, a.WorldPosition.Z, 3);
        }
    }
}
