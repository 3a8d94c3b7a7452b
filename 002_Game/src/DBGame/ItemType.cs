namespace DBGame
{
    /// <summary>The kind of an item.</summary>
    public enum ItemType
    {
        None,
        DefaultWeapon,
        SMG,
    }
}
