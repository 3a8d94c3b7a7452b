using System;

namespace UserInterface.Core.Navigation
{
    public class MenuUtilities
    {
        public static Comparison<AthleteCardBaseData> AthleteCardDataDurationSort { get; set; }

        public static Comparison<AthleteCardBaseData> AthleteCardDataHeightSort { get; set; }

        public static Comparison<AthleteCardBaseData> AthleteCardDataRaritySort { get; set; }

        public static MenuData MenuData { get; set; }

        public static object activeGhosts { get; set; }

        public static object activeModels { get; set; }

        public static object athletesInLoadingScreen { get; set; }

        public static object menuCache { get; set; }
    }
}
