/*
 * Wraps a consumable definition and its detail row, and hands the item to a player on pickup.
 * Collecting adds the consumable ID to the player's equipment and then raises a directly routed
 * CollectedEvent on the player.
 */
using DBGame;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace TORBELIX.sim
{
    public class Consumable : InventoryItem
    {
        public static readonly RoutedEvent<CollectedEventArgs> CollectedEvent = new RoutedEvent<CollectedEventArgs>(RoutingStrategy.Direct);

        public class CollectedEventArgs : RoutedEventArgs
        {
            public readonly Consumable ConsumableCollected;
            public readonly Player CollectingPlayer;

            public CollectedEventArgs(Consumable consumable, Player player)
            {
                ConsumableCollected = consumable;
                CollectingPlayer = player;
            }
        }

        public DBGame.Consumable.ID ID { get; private set; }
        public DBGame.Consumable Def { get; private set; }
        public DBGame.ConsumableDetail Det { get; private set; }

        public Consumable(DBGame.Consumable.ID id, DBGame.Database db)
        {
            ID = id;
            Def = db.Get(id);
            DBGame.ConsumableDetail.ID detailID = default;
            // The detail row is matched by the consumable's name; when no match exists, the
            // database's global null detail entry is used, so Det still gets a row.
            if (!db.Find(Def.m_name, out detailID))
            {
                detailID = db.m_globalNullEntries.m_consumableDetailsNull;
            }

            Det = db.Get(detailID);
        }

        public override void OnCollected(Player player)
        {
            player.EquipmentComponent.PickupConsumable(ID);
            player.RaiseEvent(CollectedEvent, new CollectedEventArgs(this, player));
        }
    }
}
