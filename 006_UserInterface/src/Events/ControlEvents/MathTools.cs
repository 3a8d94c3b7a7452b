/*
 * Offers a static Clamp that takes a position and two float values and returns a float.
 */
namespace UserInterface.Events.ControlEvents
{
    public class MathTools
    {
        public static float Clamp(float position, float value1, float value2)
        {
            return default;
        }
    }
}
