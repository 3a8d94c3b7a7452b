namespace DBMeta
{
    /// <summary>A gear card: its name (the profile's key), kind, rarity, league to unlock, title (a LocId key), icon and templates.</summary>
    public class GearItem
    {
        /// <summary>The row's index in m_gearItems; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public GearType m_type;
        public Rarity m_rarity;
        public int m_unlockLevel;
        public string m_title;
        public string m_icon;
        public string m_gearTemplates;
        public string m_trackingId;
    }
}
