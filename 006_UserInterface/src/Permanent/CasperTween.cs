/*
 * Three static easing slots, EaseInOut, EaseOut and Linear, typed object and null until set.
 */
namespace UserInterface.Permanent
{
    public class CasperTween
    {
        public static object EaseInOut { get; set; }

        public static object EaseOut { get; set; }

        public static object Linear { get; set; }
    }
}
