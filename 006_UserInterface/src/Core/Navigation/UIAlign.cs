/*
 * Holds two settable static floats, Left and Right, both 0 until assigned.
 */
namespace UserInterface.Core.Navigation
{
    public class UIAlign
    {
        public static float Left { get; set; }

        public static float Right { get; set; }
    }
}
