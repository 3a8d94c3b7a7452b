namespace DBMeta
{
    /// <summary>What raising a card of a rarity from a level costs, in coins and duplicate cards.</summary>
    public class GearRarityUpgradeCost
    {
        /// <summary>The row's index in m_gearRarityUpgradeCosts; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Rarity m_type;
        public int m_level;
        public int m_coins;
        public int m_duplicates;
    }
}
