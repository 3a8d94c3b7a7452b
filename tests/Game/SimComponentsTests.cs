/*
 * Unit tests of sim building blocks on a bare world, created per test and disposed afterwards. The
 * timestamped snapshot buffers are checked for their ordering, dropping, neighbour lookups and
 * length or time limits. The level config's bot lists, the mesh interpolation of a moved body and
 * the ballistic predictor are checked with worked numbers. An off-mesh link's path points are
 * turned into mesh-snapped links on a one-tile nav mesh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBGame;
using Game.Components.Online;
using Game.Components.Sim;
using Game.Components.Sim.Navigation;
using Ixtarex.Engine;
using Ixtarex.Recast;
using Xunit;

namespace Tests.Game
{
    public class SimComponentsTests : IDisposable
    {
        /// <summary>
        /// The world has no application. It is created for each test and disposed through
        /// IDisposable.
        /// </summary>
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        private static Time T(double seconds) => Time.FromSeconds(seconds);

        /// <summary>The snapshot buffer of the optional network synchronisation.</summary>
        [Fact]
        public void DataBufferQueuesChangesInTimeOrderAndAnswersTheNeighbours()
        {
            // With a length of 4, the buffer keeps the four newest entries: adding 4 and 5 to [1,
            // 2, 3] leaves [2, 3, 4, 5].
            var buffer = new DataBuffer<int> { m_bufferLength = 4 };
            buffer.QueueDataChange(1, T(1));
            buffer.QueueDataChange(1, T(2));   // no change: dropped
            buffer.QueueData(2, T(3));
            buffer.QueueData(9, T(2.5));       // older than the last: dropped
            buffer.QueueData(3, T(4));

            Assert.Equal(new[] { 1, 2, 3 }, buffer.m_dataQueue.Select(d => d.data));
            // Time 3.5 falls between value 2 at time 3 and value 3 at time 4, so the pair is (2,
            // 3).
            var pair = buffer.GetInterpolationDataForTime(T(3.5));
            Assert.Equal(2, pair.Item1.Value.data);
            Assert.Equal(3, pair.Item2.Value.data);
            // Nothing is queued after time 4, so time 5 has no later neighbour.
            Assert.Null(buffer.GetInterpolationDataForTime(T(5)).Item2);
            // Value 2 sits exactly at time 3 and is not returned, so "after" means strictly later.
            Assert.Equal(3, buffer.GetFirstFrameAfterTime(T(3)).Value.data);
            // Likewise "before" means strictly earlier: value 1 at time 1 is returned, not value 2
            // at time 3.
            Assert.Equal(1, buffer.GetPreviousFramesBeforeTime(T(3)).Value.data);

            // A time past the end gives the last two entries, (2, 3).
            var last = buffer.GetLastDataPairForTime(T(10));
            Assert.Equal((2, 3), (last.Item1.Value.data, last.Item2.Value.data));

            var before = new TimeStampedData<int>?[2];
            var after = new TimeStampedData<int>?[2];
            // At time 3, value 2 counts as before, together with 1, newest first; only value 3 is
            // after. The arrays of length 2 are large enough for these counts.
            buffer.SplitFrameArrayAtTime(T(3), ref before, out int beforeCount, ref after, out int afterCount);
            Assert.Equal((2, 1), (beforeCount, afterCount));
            Assert.Equal(new int?[] { 2, 1 }, before.Select(d => d?.data));
            Assert.Equal(3, after[0].Value.data);

            buffer.QueueData(4, T(5));
            buffer.QueueData(5, T(6));
            Assert.Equal(new[] { 2, 3, 4, 5 }, buffer.m_dataQueue.Select(d => d.data));
        }

        [Fact]
        public void TimeLimitedBufferKeepsOneValueBeforeTheDiscardTime()
        {
            var buffer = new TimeLimitedDataBuffer<int> { DataDiscardTime = T(3.5) };
            for (int i = 1; i <= 5; i++)
                buffer.QueueData(i, T(i));

            // With discard time 3.5, value 3 at time 3 is the one kept before the cut, while 1 and
            // 2 are dropped.
            Assert.Equal(new[] { 3, 4, 5 }, buffer.m_dataQueue.Select(d => d.data));
        }
    
        [Fact]
        public void LevelConfigListsOneBehaviourPerBotInEnumOrder()
        {
            var config = world.GlobalComponents.AddComponent<LevelConfigComponent>();
            config.Scavenger = 2;
            config.Noob = 1;
            config.KillerBeginner = 3;

            config.InitBehaviourData();
            config.InitBehaviourDataBeginner();

            // One Noob and two Scavengers come out as Noob first, then both Scavengers, whatever
            // order the counts were set in.
            Assert.Equal(new[] { AIBehaviours.Noob, AIBehaviours.Scavenger, AIBehaviours.Scavenger }, config.behaviourArray);
            Assert.Equal(Enumerable.Repeat(AIBehaviours.Killer, 3), config.behaviourArrayBeginner);
            // Both lists hold 3 bots here, and the expected text includes the CRLF line ending.
            Assert.Equal("TotalBots: 3\r\n", config.BotInfo);
        }

        /// <summary>A remote character's mesh follows its moved body one constant step behind, then catches up.</summary>
        [Fact]
        public void PositionInterpolationDrawsThePreviousPoseUntilTheNextStep()
        {
            var body = world.Root.AddGameObject(null, "body");
            var mesh = body.AddGameObject("mesh").AddComponent<ObjectPositionInterpolation>();
            // The first update records the starting pose at the origin before the body moves.
            world.Update(0.1);

            body.WorldPosition = new Vector3(2, 0, 0);
            world.Update(0.1);
            // One step after the move to x 2, the mesh still draws the old pose.
            Assert.Equal(new Vector3(0, 0, 0), mesh.GameObject.WorldPosition);
            world.Update(0.1);
            Assert.Equal(new Vector3(2, 0, 0), mesh.GameObject.WorldPosition);
        }

        /// <summary>The ballistic predictor that orbs and projectiles fly by: a second transition flies its own arc from its start.</summary>
        [Fact]
        public void BallisticPredictorFliesANewTransitionFromItsOwnStart()
        {
            var predictor = new TORBELIX.sim.PredictorBalisticUniversal(-10f, TORBELIX.sim.PredictorBalisticUniversal.FlightMode.LinearSpeedAdjustedAngle, true);
            predictor.BeginTransition(Vector3.Zero, new Vector3(10, 0, 0), 10);
            // A 10 m flight at speed 10 takes 1 s, so a 2 s update ends the transition and returns
            // true.
            Assert.True(predictor.Update(2));

            predictor.BeginTransition(new Vector3(10, 0, 0), new Vector3(20, 0, 0), 10);
            Assert.False(predictor.Update(0.5f));
            // Halfway through the second 1 s flight, x is 15. The height 1.25 equals the top of a
            // 1 s arc under 10 m/s² downward: 5 × 0.5 − 5 × 0.5².
            Assert.Equal(new Vector3(15, 1.25f, 0), predictor.GetPredicted());
        }

        /// <summary>Navigation on the 014 nav mesh: an off-mesh link's path points become links snapped onto the mesh.</summary>
        [Fact]
        public void OffMeshLinkJoinsNeighbouringPointsSnappedOntoTheNavMesh()
        {
            // The native navigation library is registered before the nav mesh component is added.
            Native.Register();
            var navMesh = world.GlobalComponents.AddComponent<NavMeshComponent>();
            // One 30 by 30 square at height 0 forms a single polygon, and the last array gives
            // that polygon area 1.
            navMesh.AddTile(new[] { new Vector3(0, 0, 0), new Vector3(30, 0, 0), new Vector3(30, 0, 30), new Vector3(0, 0, 30) },
                new[] { new[] { 0, 1, 2, 3 } }, new[] { 1 });
            var link = world.Root.AddGameObject(null, "ladder").AddComponent<OffMeshLink>();
            link.IsBidirectional = true;
            foreach (var position in new[] { new Vector3(5, 4, 5), new Vector3(10, 9, 10), new Vector3(20, 2, 25) })
            {
                // The check runs before the second point is added, while exactly one point is on
                // the path.
                if (link.PointsOnPath.Count == 1)
                    Assert.Null(link.GetLinks());   // one point is no link yet
                var point = world.Root.AddGameObject(null, "point");
                point.WorldPosition = position;
                link.PointsOnPath.Add(point);
            }

            var links = link.GetLinks().ToList();

            // Three points yield two links, one for each consecutive pair.
            Assert.Equal(2, links.Count);
            // The points at heights 4 and 9 are snapped down to the mesh's height 0.
            Assert.Equal(new Vector3(5, 0, 5), links[0].Start);
            Assert.Equal(new Vector3(10, 0, 10), links[0].End);
            Assert.Equal(new Vector3(20, 0, 25), links[1].End);
            // AreaId 1 comes from the tile's polygon area, and Bidirectional comes from
            // IsBidirectional.
            Assert.All(links, l => Assert.Equal((1, 1), (l.AreaId, l.Bidirectional)));
        }
    }
}
