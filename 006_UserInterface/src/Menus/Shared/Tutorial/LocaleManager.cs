using System.Globalization;

namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>
    /// The device locale as the help pages read it (e.g. "fr-BE"), and the locale the interface uses for a
    /// language (WillUserInterfaceAttendTo: the device locale when it is of that language, else the language
    /// itself; false for no language).
    /// </summary>
    public class LocaleManager
    {
        public const string cLanguageFR = "fr";
        public const string cLanguageFRBE = "fr-BE";
        public const string cLanguageFRFr = "fr-FR";
        public const string cLanguageFRCa = "fr-CA";

        private string locale;

        public static LocaleManager Instance { get; } = new LocaleManager();

        public string GetLocale()
        {
            return locale;
        }

        /// <summary>Takes the device's locale when none is set yet.</summary>
        public void Validate()
        {
            if (string.IsNullOrEmpty(locale))
                locale = CultureInfo.CurrentUICulture.Name;
        }

        public bool WillUserInterfaceAttendTo(string language, out string locale)
        {
            locale = null;
            if (string.IsNullOrEmpty(language))
                return false;
            locale = DB.TextIds.LocaleToLanguage(this.locale) == language ? this.locale : language;
            return true;
        }
    }
}
