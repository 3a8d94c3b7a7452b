/*
 * Counts owned equipment by element id in a dictionary, and GetItemCountForValidator reads those
 * counts.
 */
using System.Collections.Generic;
using DB;

namespace UserInterface.Menus.Customization
{
    /// <summary>How many of each equipment element the player has.</summary>
    public class InventoryManager
    {
        /// <summary>
        /// Callers fill the dictionary directly; the getter only prevents replacing it.
        /// </summary>
        public Dictionary<AthleteCustomizationElement.ID, int> Counts { get; } = new Dictionary<AthleteCustomizationElement.ID, int>();

        public int GetItemCountForValidator(AthleteCustomizationElement.ID id)
        {
            int count;
            // An id that was never recorded gives 0 instead of an exception.
            return Counts.TryGetValue(id, out count) ? count : 0;
        }
    }
}
