/*
 * Gives the partial GameMenu static, settable menu slots typed as object. Two of them start out
 * holding the System.Type of the HomeRun preload and team-select menus, and the others start null.
 * ExtractWrapper has an empty body.
 */
using UserInterface.Menus.Options;

namespace UserInterface.Utilities
{
    public partial class GameMenu
    {
        public static void ExtractWrapper(LoadingMenu loadingMenu)
        {
        }

        public static object CareerFTUE { get; set; }

        public static object CareerTeamSelectMenu { get; set; }

        public static object FTUE { get; set; }

        public static object HRNavigationMenu { get; set; }

        public static object HRPreload { get; set; } = typeof(Menus.HomeRun.HRPreloadMenu);

        public static object HRTeamSelectMenu { get; set; } = typeof(Menus.HomeRun.HRTeamSelectMenu);

        public static object HRTipsMenu { get; set; }

        public static object Tips { get; set; }
    }
}
