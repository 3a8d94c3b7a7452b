/*
 * Provides static pitch lookups by name. GetPitchData returns default(PitchData) and GetPitchLocId
 * returns null, whatever name is given.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    public class Common
    {
        public static PitchData GetPitchData(string name)
        {
            return default;
        }

        public static object GetPitchLocId(string name)
        {
            return default;
        }
    }
}
