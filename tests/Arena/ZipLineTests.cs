using System;
using System.Collections.Generic;
using Game.Components.Sim.ZipLines;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Movement and environment: a player at a zip line's start rides it to its end (issue 12, job 9).</summary>
    public class ZipLineTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load("Global Components: TORBELIX.sim.Interactables.InteractableManagerComponent");

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void APlayerAtTheStartRidesTheZipLineToItsEndAndDropsOff()
        {
            ArenaLevel.AddStartArea(world, 60);
            // The line as the level editor leaves it: one piece's rail points, its length and time, the path's time;
            // its start point (registered with the zip line manager) and the trigger volume there.
            var line = world.LevelComponents.AddGameObject(null, "Zipline");
            var path = line.AddComponent<ZiplinePath>();
            var chunk = line.AddGameObject(null, "Piece").AddComponent<ZiplineModelChunk>();
            chunk.pointPath = new List<Vector3> { new Vector3(5, 6, 0), new Vector3(10, 5, 0), new Vector3(20, 4, 0) };
            chunk.pointPathBackwards = new List<Vector3>(chunk.pointPath);
            chunk.pointPathBackwards.Reverse();
            // Its speed falls from 10 to the path's end speed, 0, over the piece.
            chunk.CalculateLengthsAndTimes(path.EndVelocityForwards, path.EndVelocityBackwards);
            path.modelChunks.Add(chunk);
            path.GetTime();
            var start = line.AddGameObject(null, "Start");
            start.WorldPosition = new Vector3(5, 0, 0);
            var startPoint = start.AddComponent<ZiplineStartPoint>();
            startPoint.ParentPath = path;
            startPoint.TravelDirection = true;

            var a = ArenaLevel.AddPlayer(world, "A", new Vector3(5, 0, 0));
            world.Update(0.05);
            a.BetaHackSpawnPlayer(new Vector2(5, 0), false);
            var trigger = start.AddComponent<ZipLineStartTriggerVolume>();
            trigger.TargetStartChunk = startPoint;
            trigger.Radius = 1.5f;

            // The player at the start is put on the line, hangs from it and slides down it to its end.
            world.Update(0.05);
            Assert.Equal(DBGame.MovementStateType.ZIPLINE, a.m_movementStateMachine.CurrentStateKey);
            Assert.Equal(new Vector3(5, 6, 0), a.WorldPosition);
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
            Assert.Equal(new Vector3(20, 0, 0), a.WorldPosition);
        }
    }
}
