namespace UserInterface.Menus.Options
{
    public class LocalizedTextManager
    {
        public static object GetLocalizedText(object iTEM_PAUSE_KB)
        {
            return default;
        }

        public static LocalizedTextManager Instance { get; set; }

        public LocalizedTextManager.CurrentLanguageData currentLanguage { get; set; }

        public class CurrentLanguageData
        {
            public object District { get; set; }
        }
    }
}
