namespace Game
{
    /// <summary>The managers that the game's components share.</summary>
    public static class ManagerLocator
    {
        public static GameEventManager Event { get; set; } = new GameEventManager();

        public static InningsManager Innings { get; set; } = new InningsManager();
    }
}
