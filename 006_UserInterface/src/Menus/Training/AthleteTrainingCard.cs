namespace UserInterface.Menus.Training
{
    public class AthleteTrainingCard
    {
        public static int PitcherFrameNum { get; set; }
    }
}
