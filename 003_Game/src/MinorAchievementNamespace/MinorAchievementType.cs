namespace MinorAchievementNamespace
{
    /// <summary>
    /// The kinds of minor achievement, by slot number; the code names none of them.
    /// </summary>
    public enum MinorAchievementType
    {
    }
}
