/*
 * CalculateWidgetPosition takes a WPos and returns the position as object.
 */
namespace UserInterface.HUD
{
    public class WidgetUtils
    {
        public static object CalculateWidgetPosition(WPos wPos)
        {
            return default;
        }
    }
}
