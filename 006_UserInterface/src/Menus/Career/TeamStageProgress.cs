namespace UserInterface.Menus.Career
{
    /// <summary>The career's progress in its current team stage: stars still to win before the next claim,
    /// and the most stars the stage gives.</summary>
    public class TeamStageProgress
    {
        public int StarsToNextClaim;
        public int MaxStars;
    }
}
