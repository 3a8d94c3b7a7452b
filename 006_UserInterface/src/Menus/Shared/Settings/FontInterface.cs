/*
 * Static GetLanguageRight always returns false as written, whatever the current language is.
 */
namespace UserInterface.Menus.Shared.Settings
{
    public class FontInterface
    {
        public static bool GetLanguageRight()
        {
            return default;
        }
    }
}
