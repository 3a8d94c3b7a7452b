namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The home-run game's modes.</summary>
    public enum GameModeType
    {
        StoryMode,
        ProMode,
    }
}
