namespace UserInterface.Menus.MatchOptions
{
    /// <summary>The key the match options menu's images are kept under (StadiumInfo names it as Main.STATE_UID_KEY).</summary>
    internal static class Main
    {
        public const string STATE_UID_KEY = "Main";
    }
}
