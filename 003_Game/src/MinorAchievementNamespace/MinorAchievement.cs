namespace MinorAchievementNamespace
{
    /// <summary>
    /// How many times a team completed one kind of minor achievement in a match.
    /// </summary>
    public class MinorAchievement
    {
        public MinorAchievementType minorAchievementType;
        public int numberOfTimesCompleted;
    }
}
