/*
 * Static app-level controls for turning ads off or on, SetNatsEnabled, an online check and
 * quitting the game. GetPlatformServices returns an object that packs app information into
 * AppInformationForCasper and sets the background music volume as a float.
 */
namespace UserInterface.Menus.Main
{
    public partial class CoreEngine
    {
        public static void DisableAdsFunctionality(bool value0)
        {
        }

        public static CoreEngine.GetPlatformServicesResult GetPlatformServices()
        {
            return default;
        }

        public static bool IsOnline()
        {
            return default;
        }

        public static void QuitGame()
        {
        }

        public static void SetNatsEnabled(bool value0)
        {
        }

        public class GetPlatformServicesResult
        {
            public AppInformationForCasper PackAppForCasper()
            {
                return default;
            }

            public void SetBackgroundMusicVolume(float value0)
            {
            }
        }
    }
}
