namespace UserInterface.Menus.Main
{
    public class CareerModes
    {
        public static object ChallengeRoyal { get; set; }

        public static object TrainingReport { get; set; }
    }
}
