using System;
using System.Collections.Generic;
using Game.Components.Sim.Projectiles;
using Ixtarex.Engine;
using TORBELIX.sim;
using Tests.Arena;
using Xunit;

namespace Tests.Game
{
    /// <summary>The sim's components on the battle level, in a server world.</summary>
    public class BattleTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        private void Frames(int n)
        {
            for (int i = 0; i < n; i++)
                world.Update(0.05);
        }

        [Fact]
        public void AProjectileFliesAtItsSpeedHurtsThePlayerItReachesAndEndsWithItsLifetime()
        {
            // Ten metres apart: out of each other's weapon range (engage 3).
            var a = ArenaLevel.AddPlayer(world, "A");
            var b = ArenaLevel.AddPlayer(world, "B");
            ArenaLevel.StartMatch(world);
            a.BetaHackSpawnPlayer(new Vector2(0, 0), false);
            b.BetaHackSpawnPlayer(new Vector2(0, 10), false);
            Frames(20);
            var projectiles = world.GetGlobalComponent<ProjectileManagerComponent>();
            var hits = new List<ITarget>();
            projectiles.ProjectileHitTarget += (p, shooter, target) => hits.Add(target);
            var noAbility = world.GetDatabaseGame().m_globalNullEntries.m_abilityNull;

            // Projectile 1: 100 damage, 20 m/s for 0.1 s. Shot at B from 1.5 m, it hits in the first step.
            projectiles.Launch((DBGame.Projectile.ID)1, (DBGame.Weapon.ID)1, noAbility, new Vector3(0, 1, 8.5f), Quaternion.Identity, a, null, null, world.TotalTime);
            Frames(1);
            Assert.Equal(new ITarget[] { b }, hits);
            Assert.Equal(900f, b.Health, 3);
            Assert.Empty(projectiles.ObjectList);

            // Shot the other way it flies 1 m a step (0.05 s) and is gone after its 0.1 s, having hit nothing.
            projectiles.Launch((DBGame.Projectile.ID)1, (DBGame.Weapon.ID)1, noAbility, new Vector3(0, 1, 8.5f), Quaternion.FromAngleAxis(Angle.FromDegrees(180), Vector3.Up), a, null, null, world.TotalTime);
            Frames(1);
            Assert.Equal(7.5f, Assert.Single(projectiles.ObjectList).WorldPosition.Z, 3);
            Frames(2);
            Assert.Empty(projectiles.ObjectList);
            Assert.Single(hits);
            Assert.Equal(1000f, a.Health);
            Assert.Equal(900f, b.Health, 3);
        }

        [Fact]
        public void APlayersGunfireReachesTheIndicatorsOfPlayersInItsRangeByDistanceForItsDuration()
        {
            var a = ArenaLevel.AddPlayer(world, "A");
            var b = ArenaLevel.AddPlayer(world, "B");
            var c = ArenaLevel.AddPlayer(world, "C");
            Frames(1);
            b.BetaHackSpawnPlayer(new Vector2(0, 10), false);
            c.BetaHackSpawnPlayer(new Vector2(0, 30), false);

            // Gunfire is heard 20 m away, at intensity 1 at the source falling to 0 at 20 m.
            a.m_indicatorSource.CreateIndicator(DBGame.HudIndicatorTypes.FireWeaponType);
            Frames(10);
            var heard = b.m_IndicatorEventReceiver.GetIndicatorCatigory(DBGame.HudIndicatorTypes.FireWeaponType);
            Assert.Equal(0.5f, Assert.Single(heard.Keys), 3);
            Assert.Empty(c.m_IndicatorEventReceiver.GetIndicatorCatigory(DBGame.HudIndicatorTypes.FireWeaponType));

            // It lasts its 1 s, then no one hears it.
            Frames(30);
            Assert.Empty(b.m_IndicatorEventReceiver.GetIndicatorCatigory(DBGame.HudIndicatorTypes.FireWeaponType));
        }
    }
}
