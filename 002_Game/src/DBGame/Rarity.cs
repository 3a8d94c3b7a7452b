namespace DBGame
{
    /// <summary>The rarity of gear found in a match.</summary>
    public enum Rarity
    {
        Common,
        Rare,
        Epic,
    }
}
