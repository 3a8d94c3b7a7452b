/*
 * Holds shared game data. One instance is made when the class is first used, and Instance() hands
 * it out; that instance's AthleteGlobalData is made along with it. The editor preferences and the
 * human player sit beside it as statics and stay null until set.
 */
namespace UserInterface.Menus
{
    public class GlobalData
    {
        /// <summary>
        /// Readonly, so Instance() returns the same object for the whole run.
        /// </summary>
        private static readonly GlobalData s_instance = new GlobalData();

        public static GlobalData Instance()
        {
            return s_instance;
        }

        public GlobalData.AthleteGlobalDataData AthleteGlobalData { get; } = new GlobalData.AthleteGlobalDataData();

        public static GlobalData.EditorPreferencesType editorPreferences { get; set; }

        public static GlobalData.HumanPlayerType humanPlayer { get; set; }

        public class AthleteGlobalDataData
        {
            /// <summary>The stat points a star assigns beyond the stars' own (a setting; none by default).</summary>
            public int BaseStarAssignStats { get; set; }
        }

        public class EditorPreferencesType
        {
            public bool ShowFTUECareer { get; set; }
        }

        public class HumanPlayerType
        {
            public object TeamFlag { get; set; }

            public object TeamName { get; set; }
        }
    }
}
