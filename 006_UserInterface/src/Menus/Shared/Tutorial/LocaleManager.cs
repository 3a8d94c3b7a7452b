namespace UserInterface.Menus.Shared.Tutorial
{
    public class LocaleManager
    {
        public object GetLocale()
        {
            return default;
        }

        public void Validate()
        {
        }

        public bool WillUserInterfaceAttendTo(object value0, out string locale)
        {
            locale = default;
            return default;
        }

        public static UserInterface.Menus.Shared.Tutorial.LocaleManager Instance { get; set; }

        public static string cLanguageFR { get; set; }

        public static string cLanguageFRBE { get; set; }

        public static object cLanguageFRCa { get; set; }

        public static object cLanguageFRFr { get; set; }
    }
}
