/*
 * Clamp ignores its three arguments and always returns default, which for float is 0.
 */
namespace UserInterface.Tools
{
    public class MathExtend
    {
        public static float Clamp(float destX, float value1, int value2)
        {
            return default;
        }
    }
}
