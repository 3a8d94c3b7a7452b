/*
 * Exposes a background wrapper with a float width. The background starts null, and width starts at
 * 0.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class HelpMainMenuButton
    {
        public HelpMainMenuButton.BackgroundData background { get; set; }

        public class BackgroundData
        {
            public float width { get; set; }
        }
    }
}
