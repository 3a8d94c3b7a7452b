using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Floats
{
    public class SavesSummary
    {
        /// <summary>The save slots' summaries of the district; none are kept here (no save store).</summary>
        public static List<SaveInfo> getSaveSlots(object district)
        {
            return new List<SaveInfo>();
        }

        /// <summary>A save slot's summary: its index and what it holds.</summary>
        public class SaveInfo
        {
            public int Slot;
            public Game.SavesDetails Details;
        }
    }
}
