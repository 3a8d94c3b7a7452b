namespace UserInterface.Menus.Training
{
    public class AthleteTrainingCard
    {
        /// <summary>The stat rows of a pitcher's card (control, stamina, velocity).</summary>
        public const int PitcherFrameNum = 3;
    }
}
