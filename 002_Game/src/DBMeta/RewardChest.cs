namespace DBMeta
{
    /// <summary>A reward chest type: which battle placement and league give it, its unlock time (seconds) and cost, and what it drops.</summary>
    public class RewardChest
    {
        /// <summary>The row's index in m_rewardChests; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public BattlePlacementType m_type;
        public int m_league;
        public string m_title;
        public int m_unlockTime;
        public int m_unlockCost;
        public int m_minCoins;
        public int m_maxCoins;
        public int m_drops;
        public int m_common;
        public int m_rare;
        public int m_epic;
        public int m_extra;
        public int m_extraCommonProbability;
        public int m_extraRareProbability;
        public int m_extraEpicProbability;
    }
}
