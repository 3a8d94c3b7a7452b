namespace UserInterface.Menus.Main
{
    /// <summary>The career's modes the main menu switches to.</summary>
    public enum CareerModes
    {
        ChallengeRoyal,
        TrainingReport
    }
}
