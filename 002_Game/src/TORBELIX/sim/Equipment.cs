/*
 * Holds an equipment item's ID together with its database definition, plus a bubbling routed event
 * whose arguments name the equipment collected and the collecting player.
 */
using Ixtarex.Engine;
using Game.Components.Sim;
using DBGame;

namespace TORBELIX.sim;

public class Equipment
{
    public class CollectedEventArgs : Ixtarex.Util.RoutedEventArgs
    {
        public CollectedEventArgs(Equipment equipment, Player player)
        {
            EquipmentCollected = equipment;
            CollectingPlayer = player;
        }
        public readonly Equipment EquipmentCollected;
        public readonly Player CollectingPlayer;
    }
    
    /// <summary>
    /// Declared with the bubbling strategy and shared by all equipment.
    /// </summary>
    public static readonly Ixtarex.Util.RoutedEvent<CollectedEventArgs> CollectedEvent = new Ixtarex.Util.RoutedEvent<CollectedEventArgs>(Ixtarex.Util.RoutingStrategy.Bubbling);
    
    public EquipmentItem.ID ItemID;
    public EquipmentItem    ItemDef;

    public Equipment(EquipmentItem.ID id, Database db)
    {
        this.ItemID = id;
        // The definition is looked up once here, so ItemDef matches ItemID only until one of these
        // public fields is reassigned.
        this.ItemDef = db.Get(id);
    }
}
