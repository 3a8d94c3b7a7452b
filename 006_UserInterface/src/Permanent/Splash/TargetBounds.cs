namespace UserInterface.Permanent.Splash
{
    public class TargetBounds
    {
        public static object x { get; set; }

        public static object y { get; set; }
    }
}
