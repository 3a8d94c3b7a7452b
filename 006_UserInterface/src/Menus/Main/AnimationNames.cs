namespace UserInterface.Menus.Main
{
    public class AnimationNames
    {
        public static object MainButtonsEnter { get; set; }

        public static object MainButtonsEnterCareer { get; set; }

        public static object MainMenuExit { get; set; }

        public static object MainMenuSubexit { get; set; }

        public static object RoyalCompleteEnter { get; set; }

        public static object RoyalCompleteExit { get; set; }
    }
}
