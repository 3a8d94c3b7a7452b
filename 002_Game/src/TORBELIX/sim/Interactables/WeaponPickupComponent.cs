/*
 * Weapon variant of the gear pickup. The first non-null WeaponID assignment builds a WeaponImpl,
 * which copies the weapon's rarity, collectible mesh, name, title, level and AI weight from the
 * game database into the base component and then calls InitPickup. A player may take the weapon if
 * it differs by name from their equipped one, or if it is a higher-level copy of it. Equipping
 * replaces the equipped weapon ID.
 */
using DBGame;
using TORBELIX.sim.Interactables;

using Ixtarex.Engine;

using System;

namespace TORBELIX.sim.Interactables
{
    public sealed class WeaponPickupComponent : GearPickupComponent
    {
        /// <summary>
        /// The constructor fills the protected item fields before InitPickup because SpawnVisuals
        /// needs visualMesh.
        /// </summary>
        private class WeaponImpl : PickupImpl
        {
            private DBGame.Weapon.ID WeaponID;

            public WeaponImpl(WeaponPickupComponent instance, DBGame.Weapon.ID newWeapon)
            {
                WeaponID = newWeapon;

                Database databaseGame = DatabaseGameExtensions.GetDatabaseGame(instance.World);
                DBGame.Weapon baseWeapon = databaseGame.Get(WeaponID);
                WeaponDetail weaponDetails = databaseGame.Get(baseWeapon.m_weaponDetails);
                WeaponVisual weaponVisual = databaseGame.Get(baseWeapon.m_visuals);

                instance.Rarity = weaponDetails.m_rarity;
                instance.visualMesh = databaseGame.Get(weaponVisual.m_collectibleTemplate).m_name;
                instance.itemName = databaseGame.Get(weaponDetails.m_name).m_name;
                instance.itemTitle = weaponDetails.m_title;
                instance.itemLevel = baseWeapon.m_metaLevel;
                // The AI priority comes from the weapon's weight setting.
                instance.AiPriority = (uint)weaponDetails.m_weaponWeight.ToInt();
                PickupDetail pickupDetails = databaseGame.Get(weaponDetails.m_pickup);

                instance.InitPickup(pickupDetails);
            }

            public override void Equip(Player player)
            {
                player.EquipmentComponent.EquippedWeaponID = WeaponID;
            }

            public override bool IsFirstPickup(Player player)
            {
                // A player with no weapon counts as a first pickup, which selects the
                // m_timeWhenEmpty duration.
                return !player.EquipmentComponent.HasWeapon;
            }

            public override bool CanPickup(Player player)
            {
                if (player.EquipmentComponent.EquippedWeaponID == WeaponID)
                {
                    return false;
                }

                Database database = DatabaseGameExtensions.GetDatabaseGame(player.World);
                DBGame.Weapon pickupWeapon = database.Get(WeaponID);
                DBGame.Weapon equippedWeapon = database.Get(player.EquipmentComponent.EquippedWeaponID);

                // A different weapon name is always allowed. The same name is allowed only as an
                // upgrade: for example, level 2 equipped against level 3 on the ground gives true,
                // while 3 against 3 gives false.
                if (equippedWeapon.m_name.CompareTo(pickupWeapon.m_name) != 0)
                {
                    return true;
                }
                else if (equippedWeapon.m_metaLevel < pickupWeapon.m_metaLevel)
                {
                    return true;
                }

                return false;
            }
        }

        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Inherited, null)]
        public override DBGame.Weapon.ID? WeaponID
        {
            get => weaponID;
            // Null is ignored, and once impl exists later assignments are ignored too, so the
            // weapon is fixed after its first value. The value is stored through NotifySet before
            // the impl is built.
            set
            {
                if (value == null) { return; };
                if (impl != null) { return; };
                NotifySet(ref weaponID, value, "WeaponID");
                impl = new WeaponImpl(this, value.Value);
            }
        }
        /// <summary>
        /// This is the interaction type sent to the claiming player in SolveServerEntry.
        /// </summary>
        public override InteractionType InteractionType => InteractionType.Weapon_Pickup;

        private DBGame.Weapon.ID? weaponID = null;
    }
}
