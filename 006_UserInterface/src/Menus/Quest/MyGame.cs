namespace UserInterface.Menus.Quest
{
    public class MyGame
    {
        public static bool deviceIsSquare { get; set; }

        /// <summary>The screen's safe area (its top inset _y; 0: no notch).</summary>
        public static MyGame.ScreenSafeAreaType screenSafeArea { get; set; } = new MyGame.ScreenSafeAreaType();

        public class ScreenSafeAreaType
        {
            public int _y { get; set; }
        }
    }
}
