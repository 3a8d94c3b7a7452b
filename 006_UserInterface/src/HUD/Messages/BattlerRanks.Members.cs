using System.Collections.Generic;

namespace UserInterface.HUD.Messages
{
    partial class BattlerRanks
    {
        public void roundKicked(List<string> m_roundKicked)
        {
        }

        public static object BATTLER_0 { get; set; }

        public static object BATTLER_1 { get; set; }

        public static object BATTLER_2 { get; set; }

        public float scale { get; set; }

        public BattlerRanks.StarsContainerData starsContainer { get; set; }

        public class StarsContainerData
        {
            public bool mouseChildren { get; set; }

            public bool mouseEnabled { get; set; }

            public bool visible { get; set; }
        }
    }
}
