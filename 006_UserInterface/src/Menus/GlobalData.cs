namespace UserInterface.Menus
{
    public class GlobalData
    {
        public static GlobalData Instance()
        {
            return default;
        }

        public object AthleteGlobalData { get; set; }

        public static object editorPreferences { get; set; }

        public static object humanPlayer { get; set; }
    }
}
