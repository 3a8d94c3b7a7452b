/*
 * Starts updating the list of available voiceovers through one static call.
 */
namespace UserInterface.Menus.Main
{
    public class VoiceoversAvailability
    {
        public static void BeginUpdateAvailableList()
        {
        }
    }
}
