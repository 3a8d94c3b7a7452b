/*
 * Checks server-side combat in the arena by stepping a fresh world in fixed 0.05 s ticks. Players
 * are added, the match is started, and then players are spawned at chosen points. Health, the
 * current target and the recorded Died events are then compared against damage values traced by
 * hand.
 */
using System;
using System.Collections.Generic;
using Game;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Players and combat on the server.</summary>
    public class PlayerTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        /// <summary>
        /// Places a radial damage object at a world point and credits the damage to the player id
        /// given in `by`. It reaches its target during the world updates that follow.
        /// </summary>
        private RadialDamageComponent Blast(Vector3 at, string by, float max)
        {
            var go = world.Root.AddGameObject(null, "Blast");
            go.WorldPosition = at;
            var blast = go.AddComponent<RadialDamageComponent>();
            blast.CreatedByID = by;
            blast.MaxDamage = max;
            return blast;
        }

        [Fact]
        public void AutoFireShootsTheTargetInRangeUntilItDies()
        {
            var a = ArenaLevel.AddPlayer(world, "A");
            var b = ArenaLevel.AddPlayer(world, "B");
            var deaths = new List<(Player, IControllable, DamageSource.SpecialDamageCauses)>();
            b.Died += (p, source) => deaths.Add((p, source?.Instigator, source.Value.SpecialDamageCause));
            ArenaLevel.StartMatch(world);
            a.BetaHackSpawnPlayer(Vector2.Zero, false);
            b.BetaHackSpawnPlayer(new Vector2(1.5f, 0), false);
            // B is opening a chest: a player busy interacting does not fire.
            b.SetInteractionTypeServer(InteractionType.Chest, 60f);

            // A's default weapon (range 2) fires a 100 damage shot every half second at B, its nearest target.
            world.Update(0.05);
            Assert.Same(b, a.Target);
            // Waits up to 2 s (40 ticks) for A's first shot to land.
            for (int i = 0; i < 40 && b.Health == 1000f; i++)
                world.Update(0.05);
            Assert.Equal(900f, b.Health);
            // 25 ticks are 1.25 s, which covers two more half-second shots: 900 − 2 × 100 = 700.
            for (int i = 0; i < 25; i++)
                world.Update(0.05);
            Assert.Equal(700f, b.Health);
            // From 700 health, seven more shots take 3.5 s, which fits within the 4 s (80 ticks)
            // allowed.
            for (int i = 0; i < 80 && b.IsAlive; i++)
                world.Update(0.05);
            Assert.False(b.IsAlive);
            // A is never hit, because B is busy with the chest the whole time.
            Assert.Equal(1000f, a.Health);
            // The death is reported once, with A as the instigator and a projectile as its cause.
            Assert.Equal(new[] { (b, (IControllable)a, DamageSource.SpecialDamageCauses.Projectile) }, deaths);
        }

        [Fact]
        public void BlastHurtsThoseInItsRadiusByDistanceAndALethalOneKillsOnceWithItsInstigator()
        {
            var a = ArenaLevel.AddPlayer(world, "A");
            var b = ArenaLevel.AddPlayer(world, "B");
            var deaths = new List<(Player, IControllable)>();
            b.Died += (p, source) => deaths.Add((p, source?.Instigator));
            ArenaLevel.StartMatch(world);
            a.BetaHackSpawnPlayer(new Vector2(-10, 0), false);
            b.BetaHackSpawnPlayer(new Vector2(4, 0), false);
            // One second of updates lets both players settle before the first blast.
            for (int i = 0; i < 20; i++)
                world.Update(0.05);

            // Radius 5, 20 at the centre to 10 at the edge: B stands 2.5 away and takes 15; A is out of reach.
            Blast(new Vector3(1.5f, 0, 0), a.ID, 20f);
            // Four ticks (0.2 s) give the blast time to apply its damage.
            for (int i = 0; i < 4; i++)
                world.Update(0.05);
            Assert.Equal(985f, b.Health, 3);
            Assert.Equal(1000f, a.Health);
            Assert.Empty(deaths);

            // A blast centred on B at full strength deals far more than B's remaining 985 health.
            Blast(b.WorldPosition, a.ID, 5000f);
            for (int i = 0; i < 4; i++)
                world.Update(0.05);
            Assert.False(b.IsAlive);
            Assert.Equal(new[] { (b, (IControllable)a) }, deaths);

            // A dead player takes no more damage and dies once.
            Blast(b.WorldPosition, a.ID, 5000f);
            for (int i = 0; i < 4; i++)
                world.Update(0.05);
            // Health stops at 0 and never goes negative.
            Assert.Equal(0f, b.Health);
            Assert.Single(deaths);
        }
    }
}
