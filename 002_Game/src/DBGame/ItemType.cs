namespace DBGame
{
    /// <summary>The kind of an item.</summary>
    public enum ItemType
    {
        DefaultWeapon,
        SMG,
    }
}
