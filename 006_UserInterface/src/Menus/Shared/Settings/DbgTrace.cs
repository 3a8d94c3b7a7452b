/*
 * Static PrintError accepts any object. Its body is empty, so nothing is written.
 */
namespace UserInterface.Menus.Shared.Settings
{
    public class DbgTrace
    {
        public static void PrintError(object value0)
        {
        }
    }
}
