using System;
using Ixtarex.Engine;
using TORBELIX.sim;
using TORBELIX.sim.Interactables;
using Xunit;

namespace Tests.Arena
{
    /// <summary>Pickups: a player standing at a weapon takes it after the pickup time; one it has already is left.</summary>
    public class PickupTests : IDisposable
    {
        private readonly World world = ArenaLevel.Load();

        public void Dispose()
        {
            ArenaLevel.Unload(world);
        }

        private WeaponPickupComponent Pickup(int weapon, Vector3 at)
        {
            var go = world.Root.AddGameObject(null, "Pickup" + weapon);
            go.WorldPosition = at;
            var pickup = go.AddComponent<WeaponPickupComponent>();
            pickup.WeaponID = (DBGame.Weapon.ID)weapon;
            return pickup;
        }

        [Fact]
        public void APlayerTakesAWeaponItStandsAtAfterThePickupTime()
        {
            var a = ArenaLevel.AddPlayer(world, "A");
            world.Update(0.05);
            a.BetaHackSpawnPlayer(new Vector2(3, 3), false);
            // Weapon 2 (the player holds 1, its fists): the pickup time runs while the player is busy with it.
            var rifle = Pickup(2, new Vector3(3, 0, 3));
            world.Update(0.1);
            world.Update(0.1);
            Assert.Equal(InteractionType.Weapon_Pickup, a.CurrentServerInteractingState.type);
            for (int i = 0; i < 8; i++)
                world.Update(0.1);
            Assert.Equal((DBGame.Weapon.ID)2, a.EquipmentComponent.EquippedWeaponID);
            Assert.True(rifle.GameObject.Destroyed);
            Assert.False(a.IsInteractingServer);

            // The same weapon again is left where it lies.
            var again = Pickup(2, new Vector3(3, 0, 3));
            for (int i = 0; i < 10; i++)
                world.Update(0.1);
            Assert.False(again.GameObject.Destroyed);
            Assert.False(a.IsInteractingServer);
        }
    }
}
