namespace DBMeta
{
    /// <summary>The rarity of a gear item.</summary>
    public enum Rarity
    {
        Common,
        Rare,
        Epic,
        NORMAL = Common,
        RARE = Rare,
        EPIC = Epic,
        common = Common,
        rare = Rare,
        epic = Epic,
    }
}
