/*
 * Holds two static values: the current maximum background-music volume, untyped, and an integer
 * beat count.
 */
namespace UserInterface.Menus.Main
{
    public class VolumeConfiguration
    {
        public static object CurrentMaxBackgroundMusicVolume { get; set; }

        public static int NrBeatsStayOnMaxLevel { get; set; }
    }
}
