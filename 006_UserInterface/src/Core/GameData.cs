namespace UserInterface.Core
{
    public class GameData
    {
        public static object Logic { get; set; }
    }
}
