namespace DBGame
{
    /// <summary>The kinds of zip-line piece.</summary>
    public enum MonorailPartType
    {
    }
}
