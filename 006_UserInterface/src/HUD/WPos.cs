namespace UserInterface.HUD
{
    public class WPos
    {
        public static object HorizontalStrategy { get; set; }

        public static bool Invert { get; set; }

        public static object UIScale { get; set; }

        public static object XPosition { get; set; }
    }
}
