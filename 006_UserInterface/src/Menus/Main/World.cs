using System;

namespace UserInterface.Menus.Main
{
    /// <summary>The main menu's world (MainMenu names it bare, for what the engine's World does not hold): the menu
    /// engine that shows its menus, whether the team is being updated, and the app's return to the foreground.</summary>
    public static class World
    {
        public static CoreEngine CoreEngine { get; } = new CoreEngine();

        public static bool isUpdatingTeam { get; set; }

        /// <summary>Raised when the app comes back to the foreground.</summary>
        public static event Action AppFocusGained;

        public static void GainAppFocus()
        {
            AppFocusGained?.Invoke();
        }
    }
}
