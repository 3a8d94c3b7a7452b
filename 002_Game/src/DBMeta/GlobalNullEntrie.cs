namespace DBMeta
{
    /// <summary>The single settings row m_globalNullEntries of the database.</summary>
    public class GlobalNullEntrie
    {
        public GearItem.ID m_nullGearItem;
    }
}
