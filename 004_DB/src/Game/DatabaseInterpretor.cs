/*
 * Holds three static lookup tables, filled once by the static constructor before the type is first
 * used. One maps field positions to localization ids, and the other two map tiers to a maximum
 * star count and to a sort order.
 */
using DB;
using Ixtarex.Engine;
using System.Collections.Generic;

namespace Game
{
    public class DatabaseInterpretor
    {
        /// <summary>
        /// Looking up a key that is not listed below with the indexer throws KeyNotFoundException;
        /// TryGetValue avoids that.
        /// </summary>
        private static readonly Dictionary<FieldPositions, LocId> fieldPositionNames;

        private static readonly Dictionary<Tiers, int> RarityMaxStars;

        private static readonly Dictionary<Tiers, int> RarityOrders;

        public DatabaseInterpretor()
        {
        }

        static DatabaseInterpretor()
        {
            fieldPositionNames = new Dictionary<FieldPositions, LocId>
            {
                { FieldPositions.P, new LocId("NEW_PITCHER") },
                { FieldPositions.LF, new LocId("BUTTON_POSITION_LF") },
                { FieldPositions.CF, new LocId("BUTTON_POSITION_CF") },
                { FieldPositions.RF, new LocId("BUTTON_POSITION_RF") },
                { FieldPositions.IF, new LocId("BUTTON_POSITION_IF") },
                { FieldPositions.IB, new LocId("BUTTON_POSITION_IB") }
            };
            // Stars run from 1 to 5 and orders from 0 to 4, so for every listed tier the order is
            // its star count minus one. For example, GOLD has 3 stars and order 2.
            RarityMaxStars = new Dictionary<Tiers, int>
            {
                { Tiers.BRONZE, 1 },
                { Tiers.SILVER, 2 },
                { Tiers.GOLD, 3 },
                { Tiers.DIAMOND, 4 },
                { Tiers.LEGEND, 5 }
            };
            RarityOrders = new Dictionary<Tiers, int>
            {
                { Tiers.BRONZE, 0 },
                { Tiers.SILVER, 1 },
                { Tiers.GOLD, 2 },
                { Tiers.DIAMOND, 3 },
                { Tiers.LEGEND, 4 }
            };
        }
    }
}
