/*
 * Static language helpers: InitializeEmbeddedFonts, and IsSupportedLanguage, which answers true or
 * false for a value.
 */
namespace UserInterface.Menus.Options
{
    public class Translate
    {
        public static void InitializeEmbeddedFonts()
        {
        }

        public static bool IsSupportedLanguage(object value0)
        {
            return default;
        }
    }
}
