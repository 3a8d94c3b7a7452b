/*
 * Turns a consumable ID set on this component into a pickup. The ConsumableID setter builds one
 * ConsumableImpl. Its constructor reads the consumable and its detail record from the game
 * database and copies rarity, mesh, name, level, title and AI priority onto the component. It then
 * initialises the pickup and plays the drop sound. After that, the impl answers player queries: a
 * consumable can always be taken, and equipping hands the ID to the player's equipment component.
 */
using System.Xml.Serialization;
using DBGame;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Aspects.Events;
using Ixtarex.Casper;
using Ixtarex.Components;
using Ixtarex.Components.Combat;
using Ixtarex.Components.Properties;
using Ixtarex.Components.Utils;
using Ixtarex.Engine;
using Ixtarex.Engine.Components.SequenceUtils.Utils.SequenceUtils;
using Ixtarex.Engine.Math;
using Ixtarex.Input;
using Ixtarex.Sequences;
using Ixtarex.Util;
using Ixtarex.Util.Functional;
using Ixtarex.VSSFramework;
using Ixtarex.VSSFramework.Customization;
using SharedComponents;
using static UserInterface.AudioTypes;

namespace TORBELIX.sim.Interactables
{
    public sealed class ConsumablePickupComponent : GearPickupComponent, IFastAccess
    {
        #region MemoryFields

        /// <summary>
        /// Backing store for ConsumableID; it stays null until a non-null ID is accepted.
        /// </summary>
        private DBGame.Consumable.ID? consumableID = null;

        #endregion //MemoryFields

        #region Public Properties

        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Local)]
        public override DBGame.Consumable.ID? ConsumableID
        {
            get { return consumableID;}
            set
            {
                // A null value returns at once, so clearing the ID has no effect.
                if (!(value is DBGame.Consumable.ID id))
                {
                    return;
                }
                else if (impl != null)
                {
                    // Once the inherited impl exists, the ID is fixed: setting A and then B keeps
                    // A, because B arrives with impl already non-null.
                    return;
                }

                // The ID is stored through NotifySet before the impl is built, but the constructor
                // works from id directly rather than from this field.
                NotifySet(ref consumableID, value, "ConsumableID");

                impl = new ConsumableImpl(this, id);
            }
        }

        #endregion // Public Properties 

        #region Component Interface

        public override InteractionType InteractionType => InteractionType.Consumable_Pickup;

        #endregion // Component Interface

        private class ConsumableImpl : PickupImpl
        {
            /// <summary>
            /// The ID this impl was built for, which Equip passes on to the player.
            /// </summary>
            private DBGame.Consumable.ID ConsumableID;

            #region Constructors and Destructors

            public ConsumableImpl(ConsumablePickupComponent instance, DBGame.Consumable.ID item)
            {
                ConsumableID = item;
                Database db = instance.World.GetDatabaseGame();
                DBGame.Consumable consumable = db.Get(ConsumableID);

                // The detail record is looked up by the consumable's name value, not by its ID.
                bool found = db.Find(consumable.m_name, out ConsumableDetail.ID ConsumableDetailID);
                ConsumableDetail detail = db.Get(ConsumableDetailID);
                instance.Rarity = detail.m_rarity;
                instance.visualMesh = db.Get(detail.m_visual).m_name;

                // The display name comes from the item table, indexed by the name value cast to
                // int.
                instance.itemName = db.m_items[(int)consumable.m_name].m_name;
                instance.itemLevel = consumable.m_metaLevel;
                instance.itemTitle = detail.m_title;

                // AI priority is set equal to the consumable's meta level.
                instance.AiPriority = consumable.m_metaLevel;

                PickupDetail pickupDetail = db.Get(detail.m_pickupDetails);

                // Pickup setup uses the PickupDetail record linked from the consumable's detail.
                instance.InitPickup(pickupDetail);
                instance.GameObject.PlaySound(SoundEffectStrings[SoundEffects.Item_Drop]); 
            }

            #endregion // Constructors and Destructors

            #region Public Methods

            public override void Equip(Player player)
            {
                player.EquipmentComponent.PickupConsumable(ConsumableID);
            }

            public override bool IsFirstPickup(Player player)
            {
                // This counts as a first pickup only while the player holds no consumable.
                return !player.EquipmentComponent.HasConsumable;
            }

            public override bool CanPickup(Player player)
            {
                // We can always pickup consumables, since we replace them.
                return true;
            }
            #endregion // Public Methods
        }
    }
}
