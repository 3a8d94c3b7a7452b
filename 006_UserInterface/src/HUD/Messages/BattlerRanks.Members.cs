/*
 * Holds the battler ranks message's clip row names, its scale and a stars container with
 * visibility and input flags; roundKicked takes the round's list of strings.
 */
using System.Collections.Generic;

namespace UserInterface.HUD.Messages
{
    partial class BattlerRanks
    {
        public void roundKicked(List<string> m_roundKicked)
        {
        }

        /// <summary>The names of the three battler rows in the clip.</summary>
        public const string BATTLER_0 = "battler0";

        public const string BATTLER_1 = "battler1";

        public const string BATTLER_2 = "battler2";

        public float scale { get; set; }

        /// <summary>
        /// Null until assigned, since it has no initializer.
        /// </summary>
        public BattlerRanks.StarsContainerData starsContainer { get; set; }

        public class StarsContainerData
        {
            public bool mouseChildren { get; set; }

            public bool mouseEnabled { get; set; }

            public bool visible { get; set; }
        }
    }
}
