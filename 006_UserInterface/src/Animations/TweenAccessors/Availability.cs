/*
 * Holds one untyped, process-wide value, enabled, that any code can set.
 */
namespace UserInterface.Animations.TweenAccessors
{
    public class Availability
    {
        public static object enabled { get; set; }
    }
}
