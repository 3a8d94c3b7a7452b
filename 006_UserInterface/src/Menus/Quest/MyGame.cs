namespace UserInterface.Menus.Quest
{
    public class MyGame
    {
        public static bool deviceIsSquare { get; set; }

        public static object screenSafeArea { get; set; }
    }
}
