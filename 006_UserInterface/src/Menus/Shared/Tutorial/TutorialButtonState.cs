namespace UserInterface.Menus.Shared.Tutorial
{
    public class TutorialButtonState
    {
        public static object Done { get; set; }

        public static object Normal { get; set; }
    }
}
