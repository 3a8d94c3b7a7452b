/*
 * Returns the smaller of two ints by delegating to System.Math.Min, so Min(3, 7) gives 3.
 */
namespace UserInterface.Menus.Main
{
    public class MathUtil
    {
        public static int Min(int a, int b)
        {
            return System.Math.Min(a, b);
        }
    }
}
