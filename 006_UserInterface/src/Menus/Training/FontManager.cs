using System.Globalization;

namespace UserInterface.Menus.Training
{
    /// <summary>The fonts of the menus' texts: a font's face name, and whether the language shown needs the Chinese font.</summary>
    public class FontManager
    {
        private static readonly FontManager s_instance = new FontManager();

        public static FontManager Instance()
        {
            return s_instance;
        }

        public string GetFont(FontName font)
        {
            return font.ToString();
        }

        /// <summary>Whether the texts are shown in Chinese (the UI's language).</summary>
        public bool LocalizationUsesChineseFont()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh";
        }
    }
}
