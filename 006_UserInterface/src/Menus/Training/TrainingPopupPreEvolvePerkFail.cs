namespace UserInterface.Menus.Training
{
    /// <summary>
    /// Tells that an athlete cannot evolve yet: which of the two checks of his assigned stats failed (the highest,
    /// the lowest reaching the cap), for a pitcher or a batter. Back closes it.
    /// </summary>
    public class TrainingPopupPreEvolvePerkFail : UserInterface.Popups.Popup
    {
        public TrainingPopupPreEvolvePerkFail(bool isPitcher, bool highestReachesCap, bool lowestReachesCap)
        {
            IsPitcher = isPitcher;
            HighestReachesCap = highestReachesCap;
            LowestReachesCap = lowestReachesCap;
        }

        public bool IsPitcher { get; }

        public bool HighestReachesCap { get; }

        public bool LowestReachesCap { get; }

        protected override void OnBack()
        {
            Answer();
        }
    }
}
