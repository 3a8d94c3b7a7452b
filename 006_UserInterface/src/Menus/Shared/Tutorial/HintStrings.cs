/*
 * Static IsArabicLanguage always returns false as written, whatever language is active.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    public class HintStrings
    {
        public static bool IsArabicLanguage()
        {
            return default;
        }
    }
}
