namespace UserInterface.Menus.Shared.Tutorial
{
    public class PitchingHelpOffset
    {
        public object NextButton { get; set; }

        public object PageCounter { get; set; }

        public object PrevButton { get; set; }

        public object Title { get; set; }
    }
}
