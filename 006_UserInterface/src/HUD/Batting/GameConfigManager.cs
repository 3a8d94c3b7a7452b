namespace UserInterface.HUD.Batting
{
    public class GameConfigManager
    {
        public static GameConfigManager Instance { get; set; }

        public bool flickingAction { get; set; }
    }
}
