/*
 * Two static floats, x and y, shared by callers and 0 until set.
 */
namespace UserInterface.Permanent.Splash
{
    public class TargetBounds
    {
        public static float x { get; set; }

        public static float y { get; set; }
    }
}
