namespace DBGame
{
    /// <summary>The stats that a gear card shows; None is an unused stat slot.</summary>
    public enum GearItemStatTypes
    {
        None,
        Damage,
        Range,
        FireRate,
        Duration,
    }
}
