namespace UserInterface.Menus.Substitute
{
    public class ApproximateHUDData
    {
        /// <summary>The card's average shown for a round: the expected average, whole (no round data changes it here).</summary>
        public static int ApproximateCardAverageForRound(uint average, uint roundIndex)
        {
            return (int)average;
        }
    }

    /// <summary>The substitute screens' limits.</summary>
    public static class Config
    {
        /// <summary>The most an athlete's average shows, in half stars (five stars).</summary>
        public const int MAX_ATHLETE_AVERAGE = 10;
    }
}
