using System.Collections.Generic;

namespace UserInterface.Menus.Career
{
    /// <summary>The game's chapters (modes such as "Arcade") that are switched on.</summary>
    public static class Configuration
    {
        public static readonly HashSet<string> EnabledChapters = new HashSet<string>();

        public static bool IsChapterEnabled(string chapter)
        {
            return EnabledChapters.Contains(chapter);
        }
    }
}
