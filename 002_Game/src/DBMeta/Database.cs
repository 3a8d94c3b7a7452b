using System;
using System.Collections.Generic;

namespace DBMeta
{
    /// <summary>
    /// The arena game's meta database: gear cards, reward chests, rewards and levels, balanced by the CRM.
    /// Each list is a table whose rows are referred to by their index (the row type's ID);
    /// each global is one settings row. DatabaseReader fills them from JSON.
    /// </summary>
    public partial class Database
    {
        public List<GearItem> m_gearItems = new List<GearItem>();
        public List<GearRarityUpgradeCost> m_gearRarityUpgradeCosts = new List<GearRarityUpgradeCost>();
        public List<RewardChest> m_rewardChests = new List<RewardChest>();
        public List<CombatReward> m_combatRewards = new List<CombatReward>();
        public List<PlayerLevelUp> m_playerLevelUps = new List<PlayerLevelUp>();
        public List<SponsorLevelUp> m_sponsorLevelUps = new List<SponsorLevelUp>();
        public List<LeagueLevelUp> m_leagueLevelUps = new List<LeagueLevelUp>();
        public List<CosmeticItem> m_cosmeticItems = new List<CosmeticItem>();
        public GlobalNullEntrie m_globalNullEntries = new GlobalNullEntrie();
        public GlobalGift m_globalGifts = new GlobalGift();

        public GearItem Get(GearItem.ID id) { return m_gearItems[(int)id]; }
        public GearRarityUpgradeCost Get(GearRarityUpgradeCost.ID id) { return m_gearRarityUpgradeCosts[(int)id]; }
        public RewardChest Get(RewardChest.ID id) { return m_rewardChests[(int)id]; }
        public CombatReward Get(CombatReward.ID id) { return m_combatRewards[(int)id]; }
        public PlayerLevelUp Get(PlayerLevelUp.ID id) { return m_playerLevelUps[(int)id]; }
        public SponsorLevelUp Get(SponsorLevelUp.ID id) { return m_sponsorLevelUps[(int)id]; }
        public LeagueLevelUp Get(LeagueLevelUp.ID id) { return m_leagueLevelUps[(int)id]; }
        public CosmeticItem Get(CosmeticItem.ID id) { return m_cosmeticItems[(int)id]; }

        public bool Find(string key, out GearItem.ID id) { return Find(m_gearItems, row => row.m_name == key, out id); }
        public bool Find(string key, out RewardChest.ID id) { return Find(m_rewardChests, row => row.m_name == key, out id); }

        /// <summary>The ID of the first row that matches; false, and the first row's ID, when none does.</summary>
        private static bool Find<TRow, TID>(List<TRow> table, Predicate<TRow> match, out TID id) where TID : struct, Enum
        {
            int index = table.FindIndex(match);
            id = (TID)Enum.ToObject(typeof(TID), Math.Max(index, 0));
            return index >= 0;
        }
    }
}
