namespace UserInterface.Menus.Options
{
    public class LocalizedTextManager
    {
        /// <summary>The text of a LocId (hidden ids give back their key).</summary>
        public static string GetLocalizedText(Ixtarex.Engine.LocId id)
        {
            return id.GetLocalizedString().Text;
        }

        public static LocalizedTextManager Instance { get; set; }

        public LocalizedTextManager.CurrentLanguageData currentLanguage { get; set; }

        public class CurrentLanguageData
        {
            public object District { get; set; }
        }
    }
}
