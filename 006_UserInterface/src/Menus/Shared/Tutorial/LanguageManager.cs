/*
 * Static USI_Setup takes one untyped argument and has an empty body.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    public class LanguageManager
    {
        public static void USI_Setup(object touchFasterLogoLayout)
        {
        }
    }
}
