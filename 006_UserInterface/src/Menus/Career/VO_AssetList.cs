/*
 * Declares static GetIDForID, which takes a string and returns an object.
 */
namespace UserInterface.Menus.Career
{
    public class VO_AssetList
    {
        public static object GetIDForID(string value0)
        {
            return default;
        }
    }
}
