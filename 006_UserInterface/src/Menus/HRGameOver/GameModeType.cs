namespace UserInterface.Menus.HRGameOver
{
    public class GameModeType
    {
        public static object ProMode { get; set; }

        public static object StoryMode { get; set; }
    }
}
