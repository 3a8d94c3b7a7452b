namespace UserInterface.Menus.Quest
{
    public class MyGame
    {
        public static bool deviceIsSquare { get; set; }

        public static MyGame.ScreenSafeAreaType screenSafeArea { get; set; }

        public class ScreenSafeAreaType
        {
            public int _y { get; set; }
        }
    }
}
