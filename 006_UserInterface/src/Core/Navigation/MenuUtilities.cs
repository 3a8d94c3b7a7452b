using System;
using System.Collections.Generic;

namespace UserInterface.Core.Navigation
{
    /// <summary>
    /// What the menus share: the menus kept for reuse, the customization section asked for, and the
    /// 3D athlete models and ghosts on screen with the placeholders they are loaded into.
    /// </summary>
    public static class MenuUtilities
    {
        /// <summary>Menus kept for reuse; emptied whenever a menu is disposed.</summary>
        public static readonly Dictionary<Type, MenuPlus> menuCache = new Dictionary<Type, MenuPlus>();

        /// <summary>The customization section and button the next customization menu opens on.</summary>
        public static MenuData MenuData { get; set; }

        /// <summary>The athlete models on screen, by athlete id.</summary>
        public static readonly Dictionary<string, Model> activeModels = new Dictionary<string, Model>();

        /// <summary>The ghost models on screen, by ghost id.</summary>
        public static readonly Dictionary<int, Model> activeGhosts = new Dictionary<int, Model>();

        /// <summary>Where each athlete (by id) or ghost (by ghost id) is to be shown, and with which model.</summary>
        public static readonly Dictionary<object, AthleteInLoadingScreen> athletesInLoadingScreen = new Dictionary<object, AthleteInLoadingScreen>();

        /// <summary>The card holds no duration, so cards compare equal and keep their order.</summary>
        public static int AthleteCardDataDurationSort(AthleteCardBaseData a, AthleteCardBaseData b)
        {
            return 0;
        }

        /// <summary>The card holds no height, so cards compare equal and keep their order.</summary>
        public static int AthleteCardDataHeightSort(AthleteCardBaseData a, AthleteCardBaseData b)
        {
            return 0;
        }

        /// <summary>Rarity is the tier: lower tier order first.</summary>
        public static int AthleteCardDataRaritySort(AthleteCardBaseData a, AthleteCardBaseData b)
        {
            return a.tierOrder.CompareTo(b.tierOrder);
        }
    }
}
