using System.Collections.Generic;

namespace Game
{
    /// <summary>The player's inventory as the goal manager reads it: the premium (store pack) elements the player has.</summary>
    public class InventoryManagerComponent
    {
        public static InventoryManagerComponent Instance { get; } = new InventoryManagerComponent();

        public List<global::DB.AthleteCustomizationElement> PremiumInventory { get; } = new List<global::DB.AthleteCustomizationElement>();
    }
}
