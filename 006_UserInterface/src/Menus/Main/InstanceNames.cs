namespace UserInterface.Menus.Main
{
    public class InstanceNames
    {
        public static object AccessPoint { get; set; }

        public static object AccessPointPanel { get; set; }

        public static object AthleteInfoButton { get; set; }

        public static object AthleteName { get; set; }

        public static object HomeTabButton { get; set; }

        public static object LeaderboardsTabButton { get; set; }

        public static object Loader { get; set; }

        public static object MenuBackButton { get; set; }

        public static object MyTeamTabButton { get; set; }

        public static object OptionsTabButton { get; set; }

        public static object PlayTabButton { get; set; }

        public static object QuitTabButton { get; set; }

        public static object Slants { get; set; }

        public static object SubMenu { get; set; }

        public static object ToggleDifficulty { get; set; }

        public static object UserProfileTabButton { get; set; }
    }
}
