/*
 * Static GetLoc takes a string key and returns an object.
 */
namespace UserInterface.Menus.Options
{
    public class PopUpText
    {
        public static object GetLoc(string value0)
        {
            return default;
        }
    }
}
