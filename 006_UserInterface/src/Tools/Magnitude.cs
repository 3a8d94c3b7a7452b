/*
 * Three static helpers, Abs, Pow and ToContent, each of which ignores its arguments and returns
 * default, which is null for object.
 */
namespace UserInterface.Tools
{
    public class Magnitude
    {
        public static object Abs(double sensibleX, object value1)
        {
            return default;
        }

        public static object Pow(float value0, float _inertiaTiming, bool value2)
        {
            return default;
        }

        public static object ToContent(float _mouseScrollX, float scaleX)
        {
            return default;
        }
    }
}
