using System;
using System.Collections.Generic;
using System.Linq;
using DBGame;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Orbs: collected where a player stands, they raise its level; a dead player drops them around it.</summary>
    public class OrbTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        [Fact]
        public void OrbsWhereAPlayerStandsAreCollectedRaiseItsLevelAndDropWhenItDies()
        {
            var manager = world.LevelComponents.GetComponent<OrbManagerLevelComponent>();
            int placed = manager.ObjectList.Count();
            var a = ArenaLevel.AddPlayer(world, "A");
            var levels = new List<object>();
            a.OnHealthOrbLevelUp += (p, level) => levels.Add(level);
            world.Update(0.05);
            // Two health orbs (10 XP each: level 1 from 20 XP) under where A drops, one damage orb far off.
            manager.RegisterOrb((DBGame.Orb.ID)0, new Vector3(5, 0, 5));
            manager.RegisterOrb((DBGame.Orb.ID)0, new Vector3(5.2f, 0, 5));
            manager.RegisterOrb((DBGame.Orb.ID)1, new Vector3(25, 0, 25));
            a.BetaHackSpawnPlayer(new Vector2(5, 5), false);
            for (int i = 0; i < 20; i++)
                world.Update(0.05);
            Assert.Equal(new object[] { (OrbHealthLevel.ID)1 }, levels);
            Assert.Equal(new[] { true, true, false }, manager.ObjectList.Skip(placed).Select(o => o.Collected));

            // A dead player drops what it collected around where it fell.
            a.EnvironmentInstantKill();
            world.Update(0.05);
            var dropped = manager.ObjectList.Skip(placed + 3).ToList();
            Assert.NotEmpty(dropped);
            Assert.All(dropped, o => Assert.Equal(("HealthOrb", false), (o.DBOrb.m_name, o.Collected)));
            Assert.Contains(dropped, o => Math.Abs(Vector3.Distance(o.WorldPosition, new Vector3(5, 0, 5)) - 4f) < 0.01f);
        }
    }
}
