namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>Where the pitching help page puts its controls (x positions) for one kind of background.</summary>
    public class PitchingHelpOffset
    {
        public float NextButton { get; set; }

        public float PageCounter { get; set; }

        public float PrevButton { get; set; }

        public float Title { get; set; }
    }
}
