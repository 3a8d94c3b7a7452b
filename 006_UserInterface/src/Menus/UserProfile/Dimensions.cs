namespace UserInterface.Menus.UserProfile
{
    public class Dimensions
    {
        public static object Height { get; set; }

        public static int Width { get; set; }
    }
}
