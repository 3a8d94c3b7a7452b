namespace Game
{
    /// <summary>A score reported to a leaderboard that restarts every period.</summary>
    public class RecurringScore
    {
    }
}
