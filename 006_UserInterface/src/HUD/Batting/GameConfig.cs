namespace UserInterface.HUD.Batting
{
    public enum GameConfig
    {
        WORLD_SCALE,
    }
}
