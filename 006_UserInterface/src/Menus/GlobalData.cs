namespace UserInterface.Menus
{
    public class GlobalData
    {
        public static GlobalData Instance()
        {
            return default;
        }

        public GlobalData.AthleteGlobalDataData AthleteGlobalData { get; set; }

        public static GlobalData.EditorPreferencesType editorPreferences { get; set; }

        public static GlobalData.HumanPlayerType humanPlayer { get; set; }

        public class AthleteGlobalDataData
        {
            public object BaseStarAssignStats { get; set; }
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
