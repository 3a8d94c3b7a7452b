namespace UserInterface.Menus.Options.PlayerData
{
    /// <summary>The saved games the start menu offers to continue or delete.</summary>
    public static class PlayerData
    {
        /// <summary>The index of the game played last; -1 while there is none.</summary>
        public static int IndexOfPreviousGame = -1;

        /// <summary>True while the player's team is fielding (the help menu then opens on pitching).</summary>
        public static bool IsDefending;
    }
}
