namespace UserInterface.Permanent.Splash
{
    public class TargetScreenSize
    {
        public static float? x { get; set; }

        public static float? y { get; set; }
    }
}
