namespace UserInterface.Menus.Common
{
    public class Level
    {
        public static Level instance { get; set; }

        public Level.MainCameraData mainCamera { get; set; }

        public class MainCameraData
        {
            public object ScreenBounds { get; set; }

            public bool isWideScreen { get; set; }
        }
    }
}
