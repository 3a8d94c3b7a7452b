namespace UserInterface.Menus.Main.Login
{
    /// <summary>The Casper store (MainMenu asks it before the data-collection question): not reachable here.</summary>
    public static class Store
    {
        public static bool CASPER_AVAILABLE { get; set; }
    }
}
