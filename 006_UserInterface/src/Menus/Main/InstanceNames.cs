/*
 * Names the main-menu element instances as static strings, each the field name with a lowercase
 * first letter. They cover the access point and its panel, athlete info and name, the home,
 * leaderboards, my-team, options, play, quit and user-profile tab buttons, the loader, back
 * button, slants, sub-menu and difficulty toggle. Unlike the constants in AnimationNames, these
 * are settable properties, so a run-time assignment changes what every later read gets.
 */
namespace UserInterface.Menus.Main
{
    public class InstanceNames
    {
        public static string AccessPoint { get; set; } = "accessPoint";

        public static string AccessPointPanel { get; set; } = "accessPointPanel";

        public static string AthleteInfoButton { get; set; } = "athleteInfoButton";

        public static string AthleteName { get; set; } = "athleteName";

        public static string HomeTabButton { get; set; } = "homeTabButton";

        public static string LeaderboardsTabButton { get; set; } = "leaderboardsTabButton";

        public static string Loader { get; set; } = "loader";

        public static string MenuBackButton { get; set; } = "menuBackButton";

        public static string MyTeamTabButton { get; set; } = "myTeamTabButton";

        public static string OptionsTabButton { get; set; } = "optionsTabButton";

        public static string PlayTabButton { get; set; } = "playTabButton";

        public static string QuitTabButton { get; set; } = "quitTabButton";

        public static string Slants { get; set; } = "slants";

        public static string SubMenu { get; set; } = "subMenu";

        public static string ToggleDifficulty { get; set; } = "toggleDifficulty";

        public static string UserProfileTabButton { get; set; } = "userProfileTabButton";
    }
}
