/*
 * Turns an equipment item ID set on this component into a pickup. The EquipmentItemID setter
 * builds one EquipmentImpl, which reads the item and its detail record from the game database. It
 * copies rarity, mesh, name, level, title and AI priority onto the component and initialises the
 * pickup. The impl then blocks pickup of the item already equipped, and equipping writes the ID
 * into the player's equipped slot.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Aspects.Events;
using Ixtarex.Casper;
using Ixtarex.Components;
using DBGame;
using Ixtarex.Components.Combat;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Input;
using Ixtarex.Util;
using Ixtarex.Engine.Components.SequenceUtils.Utils.SequenceUtils;
using Ixtarex.LBS.Model;
using Ixtarex.Online.UI.ScriptObjects.Convert;
using Ixtarex.Util.Functional;
using Newtonsoft.Json;
using SharedComponents;

namespace TORBELIX.sim.Interactables
{
    public sealed class EquipmentPickupComponent : GearPickupComponent, IFastAccess
    {
        #region MemoryFields

        /// <summary>
        /// Backing store for EquipmentItemID; it stays null until a non-null ID is accepted.
        /// </summary>
        private EquipmentItem.ID? equipmentItemID = null;

        #endregion //MemoryFields

        #region Public Properties
        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Local)]
        public override EquipmentItem.ID? EquipmentItemID
        {
            get { return equipmentItemID;}
            set
            {
                // A null value returns at once and leaves the current ID in place.
                if (!(value is EquipmentItem.ID id))
                {
                    return;
                }
                else if (impl != null)
                {
                    // The first accepted ID wins: later assignments find impl already set and are
                    // ignored.
                    return;
                }

                NotifySet(ref equipmentItemID, value, "EquipmentItemID");

                impl = new EquipmentImpl(this, id);
            }
        }
        #endregion // Public Properties 

        public override InteractionType InteractionType => InteractionType.Equipment_Pickup;

        private class EquipmentImpl : PickupImpl
        {
            /// <summary>
            /// The ID this impl represents; Equip and CanPickup both compare or assign it.
            /// </summary>
            private EquipmentItem.ID EquipmentItemID;

            #region Constructors and Destructors

            public EquipmentImpl(EquipmentPickupComponent instance, EquipmentItem.ID item)
            {
                EquipmentItemID = item;
                Database db = instance.World.GetDatabaseGame();
                EquipmentItem equipmentItem = db.Get(EquipmentItemID);
                // The detail record is found through the item's name value, not its ID.
                bool found = db.Find(equipmentItem.m_name, out EquipmentItemDetail.ID EquipmentItemDetailID);
                EquipmentItemDetail detail = db.Get(EquipmentItemDetailID); ;
                instance.Rarity = detail.m_rarity;
                instance.visualMesh = db.Get(detail.m_visual).m_name;

                // The display name is read from the item table at the name value cast to int.
                instance.itemName = db.m_items[(int)equipmentItem.m_name].m_name;
                instance.itemLevel = equipmentItem.m_metaLevel;
                instance.itemTitle = detail.m_title;

                // AI priority mirrors the item's meta level.
                instance.AiPriority = equipmentItem.m_metaLevel;

                PickupDetail pickupDetail = db.Get(detail.m_pickupDetails);
                instance.InitPickup(pickupDetail);
            }

            #endregion // Constructors and Destructors

            #region Public Methods

            public override void Equip(Player player)
            {
                // The ID is assigned straight to the equipped slot, replacing what was there,
                // whereas consumables go through PickupConsumable.
                player.EquipmentComponent.EquippedEquipmentID = EquipmentItemID;
            }

            public override bool IsFirstPickup(Player player)
            {
                // This is a first pickup only while the player has no equipment.
                return !player.EquipmentComponent.HasEquipment;
            }

            /// <summary>
            /// Example: with X equipped, an X pickup returns false and a Y pickup returns true.
            /// </summary>
            public override bool CanPickup(Player player)
            {
                // If its the same equipment as I have, I can't pickup.
                return player.EquipmentComponent.EquippedEquipmentID != EquipmentItemID;
            }
            #endregion // Public Methods
        }
    }
}
