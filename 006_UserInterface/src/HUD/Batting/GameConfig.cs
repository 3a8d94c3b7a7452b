namespace UserInterface.HUD.Batting
{
    /// <summary>
    /// The batting HUD's world-to-display scale (HitReplayElement divides the sim's coordinates by it). No file gives
    /// its value: 1 keeps one world unit a display unit.
    /// </summary>
    public static class GameConfig
    {
        public const float WORLD_SCALE = 1f;
    }
}
