/*
 * Static profile entry points: Init, SaveProfileData, and SetNumber, which takes two object
 * arguments.
 */
namespace UserInterface.Menus.Options
{
    public class JeevesCProfile
    {
        public static void Init()
        {
        }

        public static void SaveProfileData()
        {
        }

        public static void SetNumber(object language, object language1)
        {
        }
    }
}
