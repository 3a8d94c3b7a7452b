/*
 * Static conversions to string form for a fast-access token and for any object.
 */
namespace UserInterface.HUD
{
    public class Invariant
    {
        public static string FastTokenToString(int token)
        {
            return default;
        }

        public static object ObjectToString(object value0)
        {
            return default;
        }
    }
}
