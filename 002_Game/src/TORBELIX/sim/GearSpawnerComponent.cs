/*
 * Acts as a one-shot marker that, on its first start, replaces itself with a weapon, consumable or
 * equipment pickup chosen in the editor. PickupType selects which database table is used; Item
 * holds a string made of an item name followed by a three-digit meta level, in the same format
 * that ItemTypes produces for the editor's list. OnStart splits that string, resolves the item ID
 * and then the kind-specific ID, adds the matching pickup component carrying that ID, and then
 * removes the spawner. If any lookup fails, or resolves to the database's null entry, it returns
 * early, and the spawner stays attached without a pickup.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Templates;
using Ixtarex.Util;
using TORBELIX.sim.Interactables;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using System.Linq;

namespace TORBELIX.sim
{
    [Component("Interactables/Gear Spawner")]
    public class GearSpawnerComponent : Component, IFastAccess
    {
        /// <summary>
        /// None spawns nothing, and it also gives ItemTypes a single empty entry.
        /// </summary>
        public GearPickupComponent.ItemType PickupType { get; set; } = GearPickupComponent.ItemType.None;

        /// <summary>
        /// Set before any other check, so every later OnStart returns at once, even when the first
        /// run spawned nothing.
        /// </summary>
        private bool hasSpawned = false;

        public GearSpawnerComponent() { }

        /// <summary>
        /// Lets code create a spawner with its kind and item string already set, without going
        /// through the editor.
        /// </summary>
        public GearSpawnerComponent(GearPickupComponent.ItemType type, string item)
        {
            this.PickupType = type;
            this.Item = item;
        }

        /// <summary>
        /// Rebuilt on every read: each display label "name : level" maps to the stored value of the
        /// name plus the level padded to three digits, e.g. level 7 of an item named Sword gives
        /// "Sword : 7" → "Sword007". ToDictionary throws if two entries share a label.
        /// </summary>
        [Browsable(false), TemplateIgnore]
        public Dictionary<string, string> ItemTypes
        {
            get
            {
                var databaseGame = this.World.GetDatabaseGame();
                switch (PickupType)
                {
                    case GearPickupComponent.ItemType.None:
                        return new Dictionary<string, string>()
                        {
                            { "None", string.Empty }
                        };

                    case GearPickupComponent.ItemType.Weapon:
                        return databaseGame.m_weapons.ToDictionary(x => $"{databaseGame.m_items[(int)x.m_name].m_name} : {x.m_metaLevel}",
                                                                   x => $"{databaseGame.m_items[(int)x.m_name].m_name}{x.m_metaLevel:D3}");

                    case GearPickupComponent.ItemType.Consumable:
                        return databaseGame.m_consumables.ToDictionary(x => $"{databaseGame.m_items[(int)x.m_name].m_name} : {x.m_metaLevel}",
                                                                       x => $"{databaseGame.m_items[(int)x.m_name].m_name}{x.m_metaLevel:D3}");

                    case GearPickupComponent.ItemType.Equipment:
                        return databaseGame.m_equipmentItems.ToDictionary(x => $"{databaseGame.m_items[(int)x.m_name].m_name} : {x.m_metaLevel}",
                                                                          x => $"{databaseGame.m_items[(int)x.m_name].m_name}{x.m_metaLevel:D3}");
                        
                    default:
                        // Reached only for enum values outside the four kinds handled above.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Holds one of the ItemTypes values; OnStart depends on its last three characters being
        /// the meta level.
        /// </summary>
        [Choice("ItemTypes")]
        public string Item { get; set; }

        public override void OnStart()
        {
            base.OnStart();

            if (this.hasSpawned)
                return;

            this.hasSpawned = true;

            if (PickupType == GearPickupComponent.ItemType.None)
                return;

            // With "Sword007", index is 5, giving name "Sword" and level 7. A value shorter than
            // three characters, or a null value, throws; a tail that is not digits makes
            // uint.Parse throw.
            var index = this.Item.Length - 3;
            var itemName = this.Item.Substring(0, index);
            var metaLevel = uint.Parse(this.Item.Substring(index));
            var databaseGame = this.World.GetDatabaseGame();
            if (databaseGame.Find(itemName, out DBGame.Item.ID itemID) == false)
                return;

            switch (PickupType)
            {
                case GearPickupComponent.ItemType.Weapon:
                    {
                        // Combines the item ID with the meta level to find the weapon row; a
                        // failed lookup or the global null weapon means nothing spawns.
                        if (databaseGame.Find(itemID, metaLevel, out DBGame.Weapon.ID weaponID) == false)
                            return;

                        if (weaponID == databaseGame.m_globalNullEntries.m_weaponNull)
                            return;

                        // Hands the resolved ID to the new pickup; the consumable and equipment
                        // branches below follow the same pattern.
                        var component = this.GameObject.AddComponent<WeaponPickupComponent>();
                        component.WeaponID = weaponID;
                        break;
                    }

                case GearPickupComponent.ItemType.Consumable:
                    {
                        if (databaseGame.Find(itemID, metaLevel, out DBGame.Consumable.ID consumableID) == false)
                            return;

                        if (consumableID == databaseGame.m_globalNullEntries.m_consumableNull)
                            return;

                        var component = this.GameObject.AddComponent<ConsumablePickupComponent>();
                        component.ConsumableID = consumableID;
                        break;
                    }

                case GearPickupComponent.ItemType.Equipment:
                    {
                        if (databaseGame.Find(itemID, metaLevel, out DBGame.EquipmentItem.ID equipmentItemID) == false)
                            return;

                        if (equipmentItemID == databaseGame.m_globalNullEntries.m_equipmentNull)
                            return;

                        var component = this.GameObject.AddComponent<EquipmentPickupComponent>();
                        component.EquipmentItemID = equipmentItemID;
                        break;
                    }

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Reached only after a pickup has been added; every early return leaves the spawner on
            // the object.
            this.GameObject.RemoveComponent(this);
        }
    }

}
