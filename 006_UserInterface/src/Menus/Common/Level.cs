namespace UserInterface.Menus.Common
{
    public class Level
    {
        public static Level instance { get; set; }

        public object mainCamera { get; set; }
    }
}
