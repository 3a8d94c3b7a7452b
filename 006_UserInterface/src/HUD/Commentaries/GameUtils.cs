namespace UserInterface.HUD.Commentaries
{
    public class GameUtils
    {
        public static object SAData { get; set; }
    }
}
