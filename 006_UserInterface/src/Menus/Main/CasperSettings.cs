/*
 * Static getters for the data-collection pop-up version, returned as a string, and for the game
 * code, returned untyped.
 */
namespace UserInterface.Menus.Main
{
    public class CasperSettings
    {
        public static string GetDataCollectionPopUpVersion()
        {
            return default;
        }

        public static object GetGameCode()
        {
            return default;
        }
    }
}
