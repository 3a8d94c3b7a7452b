/*
 * Holds the main-menu animation labels as compile-time constants, each string equal to its field
 * name, so they can also serve as switch case labels.
 */
namespace UserInterface.Menus.Main
{
    public class AnimationNames
    {
        public const string MainButtonsEnter = "MainButtonsEnter";

        public const string MainButtonsEnterCareer = "MainButtonsEnterCareer";

        public const string MainMenuExit = "MainMenuExit";

        public const string MainMenuSubexit = "MainMenuSubexit";

        public const string RoyalCompleteEnter = "RoyalCompleteEnter";

        public const string RoyalCompleteExit = "RoyalCompleteExit";
    }
}
