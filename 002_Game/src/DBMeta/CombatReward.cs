namespace DBMeta
{
    /// <summary>What a battle's rank earns.</summary>
    public class CombatReward
    {
        /// <summary>The row's index in m_combatRewards; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public int m_rank;
        public int m_coins;
        public int m_battleTokens;
        public int m_sponsorTokens;
        public int m_combatXP;
        public int m_sponsorXP;
        public int m_trophies;
    }
}
