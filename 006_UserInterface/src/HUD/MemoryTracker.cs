/*
 * A static muNotify call taking an object, two strings and another object.
 */
namespace UserInterface.HUD
{
    public class MemoryTracker
    {
        public static void muNotify(object value0, string value1, string value2, object value3)
        {
        }
    }
}
