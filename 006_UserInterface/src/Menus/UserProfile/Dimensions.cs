/*
 * Two static ints, Height and Width, shared by all callers and 0 until set.
 */
namespace UserInterface.Menus.UserProfile
{
    public class Dimensions
    {
        public static int Height { get; set; }

        public static int Width { get; set; }
    }
}
