/*
 * Exposes a static cached royal-system record with two flags: whether royal mode is active and its
 * alert setting.
 */
namespace UserInterface.Menus.Main
{
    public class CareerDataManager
    {
        public static CareerDataManager.CachedRoyalSystemType CachedRoyalSystem { get; set; }

        public class CachedRoyalSystemType
        {
            public bool RoyalModeActive { get; set; }

            public bool RoyalModeAlertSetting { get; set; }
        }
    }
}
