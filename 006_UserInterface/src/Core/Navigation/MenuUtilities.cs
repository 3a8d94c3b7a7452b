using System;
using System.Collections.Generic;

namespace UserInterface.Core.Navigation
{
    public class MenuUtilities
    {
        public static Comparison<AthleteCardBaseData> AthleteCardDataDurationSort { get; set; }

        public static Comparison<AthleteCardBaseData> AthleteCardDataHeightSort { get; set; }

        public static Comparison<AthleteCardBaseData> AthleteCardDataRaritySort { get; set; }

        public static MenuData MenuData { get; set; }

        public static MenuUtilities.ActiveGhostsType activeGhosts { get; set; }

        public static MenuUtilities.ActiveModelsType activeModels { get; set; }

        public static MenuUtilities.AthletesInLoadingScreenType athletesInLoadingScreen { get; set; }

        public static MenuUtilities.MenuCacheType menuCache { get; set; }

        public class ActiveGhostsType
        {
            public bool ContainsKey(int ghostId)
            {
                return default;
            }
        }

        public class ActiveModelsType
        {
            public bool ContainsKey(string eid)
            {
                return default;
            }

            public Dictionary<string, Model>.KeyCollection Keys { get; set; }
        }

        public class AthletesInLoadingScreenType
        {
            public bool ContainsKey(int ghostID)
            {
                return default;
            }
        }

        public class MenuCacheType
        {
            public void Clear()
            {
            }
        }
    }
}
