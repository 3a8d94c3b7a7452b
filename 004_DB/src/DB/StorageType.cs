namespace DB
{
    /// <summary>Where a tab's data is kept: SOFT, on the device (the quest hall's tabs).</summary>
    public enum StorageType
    {
        SOFT,
    }
}
