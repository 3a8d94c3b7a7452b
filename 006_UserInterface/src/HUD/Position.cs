namespace UserInterface.HUD
{
    /// <summary>The side of the screen the royal HUD's scoreboard sits on (by the scene's scoreboard marker).</summary>
    public enum Position
    {
        Left,
        Right,
    }
}
