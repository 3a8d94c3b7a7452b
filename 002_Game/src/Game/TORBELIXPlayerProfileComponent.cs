/*
 * Holds one player's meta-game profile on top of PlayerProfileComponent: gear, emotes, taunts,
 * sponsor actions, vanity sets, body parts, reward chest slots, match results, progression
 * counters and first-run flags. Each item collection lives in a working field and is exposed
 * through a short-named dictionary property marked Serialize and SyncReliable, plus a list
 * property for the editor. A match runs through ApplyMatchResult, then
 * CalculateRewardsForPendingMatchResults, then ApplyPendingMatchResultRewards, which may fill a
 * chest slot that later goes through StartUnlockChest or InstantUnlockChest and then
 * CollectChestRewards. Reward, chest and upgrade rules read a meta database parsed from JSON,
 * taken from the CRM when OnStart sees the server device id and from an asset file otherwise. Each
 * new JSON text rebuilds that database and revalidates the profile, and part of the profile is
 * mirrored to a local JSON file on save and read back on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using Ixtarex.Util;
using System.Threading;
using Ixtarex.Engine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ixtarex.Templates;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.StandardCrm;

namespace Game
{
    
    [Component("Game Specific/MetaGame/Profile")]
    
    public class TORBELIXPlayerProfileComponent : PlayerProfileComponent
    {
        /// <summary>
        /// Upper bound on chest slots: CreateEmptyChestSlots builds exactly this many, and
        /// FirstFreeChestSlot never returns an index at or above it.
        /// </summary>
        public const int MaxChestSlots = 4;
        /// <summary>
        /// Number of gear items that ValidateProfileItems tries to keep equipped.
        /// </summary>
        public const int MaxEquippedGearSlots = 4;

        /// <summary>
        /// Currency keys passed to AddCurrency, SpendCurrency and GetCurrency. S_CASH pays for
        /// instant chest unlocks, and S_COIN pays for gear upgrades and is what chests grant.
        /// </summary>
        public const string S_CASH = "cash";
        public const string S_COIN = "coin";
        /// <summary>
        /// Token currency keys granted by CalculateRewardsForPendingMatchResults; a player who
        /// started as a spectator gets only the sponsor tokens.
        /// </summary>
        public const string S_COMBAT_TOKENS = "CombatToken";
        public const string S_SPONSOR_TOKENS = "SponsorToken";

        /// <summary>
        /// Registers a converter with TemplateActivator for OwnedItemSet and for each OwnedItemList
        /// element type that this class's fields use.
        /// </summary>
        public TORBELIXPlayerProfileComponent()
        {
            TemplateActivator.AddConverter(new OwnedItemSetConverter());
            TemplateActivator.AddConverter(new OwnedItemListConverter<GearItem>());
            TemplateActivator.AddConverter(new OwnedItemListConverter<SponsorActionItem>());
            TemplateActivator.AddConverter(new OwnedItemListConverter<EmoteItem>());
            TemplateActivator.AddConverter(new OwnedItemListConverter<TauntItem>());
            TemplateActivator.AddConverter(new OwnedItemListConverter<VanityItemSetItem>());
        }

        /// <summary>
        /// Base for items whose use is counted. The MostUsed properties rank entries by UsedCount,
        /// and UseGear increments it for gear.
        /// </summary>
        public class OwnedUsedCountedItem : OwnedItem
        {
            /// <summary>
            /// The template attributes are paired in reverse: the field is marked
            /// TemplateIgnore(false) and its UsedCount property TemplateIgnore(true). GearItem
            /// pairs level, quantity and equipped the same way.
            /// </summary>
            [TemplateIgnore(false)]
            int usedCount = 0;

            public OwnedUsedCountedItem()
            {
            }
            /// <summary>
            /// The identifier becomes the uid, and the use count starts at zero.
            /// </summary>
            public OwnedUsedCountedItem(string _identifier)
            {
                uid = new UID(_identifier);
                UsedCount = 0;
            }

            [TemplateIgnore(true)]
            public int UsedCount
            {
                get { return usedCount; }
                set { usedCount = value; }
            }
        }

        #region Vanity

        /// <summary>
        /// A named group of vanity ids; the group's key is its uid, and its ids live in
        /// VanityItemSet.
        /// </summary>
        public class VanityItemSetItem : OwnedItem
        {
            /// <summary>
            /// Working set of ids; it is excluded from serialization, which goes through s instead.
            /// </summary>
            [Browsable(false)]
            [SerializeIgnore]
            [TemplateIgnore]
            public OwnedItemSet VanityItemSet = new OwnedItemSet();

            public VanityItemSetItem()
            {
            }
            public VanityItemSetItem(string _identifier)
            {
                uid = new UID(_identifier);
            }

            /// <summary>
            /// Serialized form of VanityItemSet. Reading returns the set as a string-to-int
            /// dictionary, and writing replaces the whole set.
            /// </summary>
            [Browsable(false)]
            [Serialize]
            [TemplateIgnore(false)]
            public Dictionary<string, int> s
            {
                get => VanityItemSet;
                set => VanityItemSet = value;
            }

            /// <summary>
            /// Editor view of the ids as a list of keys. Assigning builds a fresh OwnedItemSet from
            /// the list, so only keys pass through this property.
            /// </summary>
            [Category("TORBELIX")]
            [SyncReliable]
            [SerializeIgnore]
            [TemplateIgnore(true)]
            public List<string> VanityItemSetList
            {
                get => VanityItemSet.ToDictionary().Keys.ToList();
                set => VanityItemSet = new OwnedItemSet(value);
            }
        }

        /// <summary>
        /// Working collection of vanity groups keyed by group type; V and VanityItemList are views
        /// over it.
        /// </summary>
        [Browsable(false)]
        [SerializeIgnore]
        [TemplateIgnore]
        public OwnedItemList<VanityItemSetItem> VanityItems = new OwnedItemList<VanityItemSetItem>();

        /// <summary>
        /// Saved and synced form of VanityItems. Each get builds a new dictionary through
        /// ToDictionary, and each set replaces VanityItems with a new list built from the value. G,
        /// E, T and SA follow the same pattern for their collections.
        /// </summary>
        [Browsable(false)]
        [SyncReliable]
        [Serialize]
        [TemplateIgnore(false)]
        public Dictionary<string, VanityItemSetItem> V
        {
            get => VanityItems.ToDictionary();
            set => VanityItems = new OwnedItemList<VanityItemSetItem>(value);
        }

        /// <summary>
        /// Editor view; setting it replaces the working collection wholesale instead of merging.
        /// </summary>
        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore]
        public List<VanityItemSetItem> VanityItemList
        {
            get => VanityItems.ToList();
            set => VanityItems = new OwnedItemList<VanityItemSetItem>(value);
        }

        /// <summary>
        /// Adds an id to the group for the given type. When GetValueOrDefault finds no group for
        /// that type, it hands back a new group whose uid is the type.
        /// </summary>
        protected void AddVanityItem(string vanityItemType, string vanityItemId)
        {
            var vip = VanityItems.GetValueOrDefault(vanityItemType, new VanityItemSetItem(vanityItemType));
            vip.VanityItemSet.Add(vanityItemId);
        }

        public void AddVanityItem(DBMeta.CosmeticItemTypes vanityItemType, DBMeta.CosmeticItem.ID vanityItemId)
        {
        }
        #endregion //Vanity

        #region ChestSlots

        /// <summary>
        /// Working list of chest slots, starting with MaxChestSlots empty slots. C exposes this
        /// same list object for saving and sync.
        /// </summary>
        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore]
        public List<BattleRewardChest> BattleRewardChests { get; set; } = CreateEmptyChestSlots();

        /// <summary>
        /// Unlike the item dictionaries, C returns and stores the list itself rather than a rebuilt
        /// copy, so changes made to chests through either property are the same change.
        /// </summary>
        [Browsable(false)]
        [SyncReliable]
        [Serialize]
        [TemplateIgnore(false)]
        public List<BattleRewardChest> C
        {
            get => BattleRewardChests;
            set { BattleRewardChests = value; }
        }

        /// <summary>
        /// Builds the initial slots with ids slot0 to slot3. The list is created with capacity
        /// MaxChestSlots, so the loop bound Capacity is 4, and every slot starts Empty through the
        /// one-argument chest constructor.
        /// </summary>
        public static List<BattleRewardChest> CreateEmptyChestSlots()
        {
            List<BattleRewardChest> chestSlots = new List<BattleRewardChest>(MaxChestSlots);
            for (int i = 0; i < chestSlots.Capacity; i++)
            {
                chestSlots.Add(new BattleRewardChest("slot" + i));
            }
            return chestSlots;
        }

        /// <summary>
        /// True when FirstFreeChestSlot finds a reusable slot or room to append a new one.
        /// </summary>
        public bool FreeChestSlotAvailable()
        {
            return FirstFreeChestSlot() != -1;
        }

        /// <summary>
        /// Returns the index of the first slot that is null or Empty. When no slot qualifies, index
        /// ends equal to the list length, and that length is returned as an append position if it
        /// is below MaxChestSlots. Example: three Closed chests give 3, so a fourth slot can be
        /// added; four Closed chests give -1.
        /// </summary>
        protected int FirstFreeChestSlot()
        {
            int index = 0;
            foreach (BattleRewardChest brc in BattleRewardChests)
            {
                if (brc == null || brc.State == DBMeta.ChestState.Empty)
                {
                    return index;
                }
                ++index;
            }
            return index < TORBELIXPlayerProfileComponent.MaxChestSlots ? index : -1;
        }

        /// <summary>
        /// Looks up a chest definition by its type name in the meta database. Returns null when the
        /// database is not loaded yet or the name is unknown.
        /// </summary>
        public DBMeta.RewardChest GetChestByType(string chestType)
        {
            var database = GetDatabaseMeta();
            if (database != null)
            {
                if (database.Find(chestType, out DBMeta.RewardChest.ID rewardChestId))
                {
                    return database.Get(rewardChestId);
                }
            }
            return null;
        }

        /// <summary>
        /// Charges S_CASH at the definition's unlock cost and marks the chest Unlocked, raising a
        /// skip tracking event first. Returns true only when SpendCurrency reports a QuantityPaid
        /// equal to the cost. Returns false without touching anything when the chest type has no
        /// definition.
        /// </summary>
        public bool InstantUnlockChest(BattleRewardChest chest)
        {
            var databaseItem = GetChestByType(chest.ChestType);
            if (databaseItem != null)
            {
                int cost = CostToUnlockChest(databaseItem);
                
                World.RaiseEvent(GameTrackingComponent.RewardChestSkippedEvent, new GameTrackingComponent.RewardChestSkippedArgs(cost, GameTrackingComponent.ServerCurrency.HARD_CURRENCY, FedId, databaseItem.m_unlockTime-chest.TimeUnlocked.Second));
                
                var paidResult = SpendCurrency(S_CASH, cost, GameTrackingComponent.SpendAction.SPEED_UP, GameTrackingComponent.Screen.SHOP);
                chest.State = DBMeta.ChestState.Unlocked;
                Sync();
                return paidResult.QuantityPaid == cost;
            }
            return false;
        }

        /// <summary>
        /// Rolls a chest's contents and starts its timer. It picks a rarity for the extra group,
        /// spreads the drop count over the four rarity groups, and splits each group's item count
        /// into duplicate quantities. It then draws distinct gear of that rarity allowed by the
        /// player's League, stores the items, a coin amount and the unlock time, and syncs. A chest
        /// type missing from the database empties the slot and returns false.
        /// </summary>
        public bool StartUnlockChest(BattleRewardChest chest)
        {
            var db = GetDatabaseMeta();
            if (db == null)
            {
                return false;
            }

            // Keyed by gear name; the pool filtering below keeps each name in here at most once.
            Dictionary<string, GearItem> items = new Dictionary<string, GearItem>();

            var databaseItem = GetChestByType(chest.ChestType);
            if (databaseItem == null)
            {
                chest.State = DBMeta.ChestState.Empty;
                return false;
            }

            // Weighted pick for the fourth, extra group. Example: weights 60, 30 and 10 make a
            // total of 100, so rnd.Next(100) gives 0 to 99. Values up to 60 stay Common, 61 to 90
            // become Rare, and 91 to 99 become Epic.
            int total = databaseItem.m_extraCommonProbability + databaseItem.m_extraRareProbability +
                        databaseItem.m_extraEpicProbability;

            System.Random rnd = new System.Random();
            var rV = rnd.Next(total);

            DBMeta.Rarity extraRarity = DBMeta.Rarity.Common;

            if (rV > databaseItem.m_extraCommonProbability)
            {
                extraRarity = DBMeta.Rarity.Rare;
            }

            if (rV > databaseItem.m_extraCommonProbability + databaseItem.m_extraRareProbability)
            {
                extraRarity = DBMeta.Rarity.Epic;
            }

            // Parallel arrays indexed 0 to 3: common, rare, epic, and the extra group, whose
            // rarity is the one rolled above. itemCount keeps the configured counts for the
            // duplicate split, while itemCountBackup is used up by the round-robin below.
            DBMeta.Rarity[] rarity =
                {DBMeta.Rarity.Common, DBMeta.Rarity.Rare, DBMeta.Rarity.Epic, extraRarity};
            int[] itemCount = {databaseItem.m_common, databaseItem.m_rare, databaseItem.m_epic, databaseItem.m_extra};
            int[] itemCountBackup = {databaseItem.m_common, databaseItem.m_rare, databaseItem.m_epic, databaseItem.m_extra};
            int[] chestCount = {0, 0, 0, 0};

            // The drop count is raised to at least the number of groups with a positive count, so
            // each such group can get a drop. Example: m_drops 1 with counts {2,0,1,1} finds three
            // available groups and sets totalDrops to 3.
            int totalDrops = databaseItem.m_drops;
            int numAvailableRarities = 0;
            for (int i = 0; i < itemCount.Count(); ++i)
            {
                if (itemCount[i] > 0)
                {
                    ++numAvailableRarities;
                }
            }

            if (numAvailableRarities > totalDrops)
            {
                totalDrops = numAvailableRarities;
            }

            // Handing out drops round-robin over the four groups spreads them before any group
            // gets a second one. Example: counts {3,1,0,2} with 4 drops give chestCount {2,1,0,1}.
            // The loop only ends once count reaches zero, so count is capped at the four counts
            // together.
            int count = Math.Min(totalDrops, itemCountBackup.Where(x => x > 0).Sum());
            while (count > 0)
            {
                for (int i = 0; i < itemCountBackup.Count(); ++i)
                {
                    if ((count > 0) && (itemCountBackup[i] > 0))
                    {
                        itemCountBackup[i]--;
                        chestCount[i]++;
                        count--;
                    }
                }
            }

            // For each group that received drops, tempCount distinct gear items are drawn, and the
            // group's item count is spread over them as duplicate quantities.
            for (int i = 0; i < rarity.Count(); ++i)
            {
                var tempCount = chestCount[i];
                if (tempCount <= 0)
                {
                    continue;
                }

                // Candidate gear of this group's rarity whose unlock level is within the player's
                // League, excluding the entry named _null.
                List<DBMeta.GearItem> gearPool = db.m_gearItems.Where(x => x.m_name != "_null" && x.m_rarity == rarity[i] && x.m_unlockLevel <= League).ToList();

                // Even split of the group's count over its drops. Each drop took one from
                // itemCountBackup, so tempCount never exceeds itemCount[i] and dupCalc is at least
                // 1. Example: a count of 7 over 3 drops gives dupCalc 2, the split {2,2,2}, and 1
                // left over.
                int remainingItems = itemCount[i];
                int dupCalc = remainingItems / tempCount;
                List<int> dupCounts = new List<int>(tempCount);
                for (int start = 0; start < tempCount; ++start)
                {
                    dupCounts.Add(0);

                    if (remainingItems >= dupCalc)
                    {
                        dupCounts[start] += dupCalc;
                        remainingItems -= dupCalc;
                    }
                }

                // Should add the leftovers to stuff
                for (int start = 0; start < tempCount; ++start)
                {
                    // Leftovers go one each to the first drops; in the example, {2,2,2} with 1
                    // left becomes {3,2,2}.
                    if (remainingItems != 0)
                    {
                        dupCounts[start]++;
                        remainingItems--;
                    }
                }
                // Before each draw, names already chosen in any group are removed from the pool. A
                // gear name therefore appears once per chest, and items.Add never meets a
                // duplicate key, which would throw. When the pool runs dry, the draw is skipped
                // along with its duplicate share.
                for (int start = 0; start < tempCount; ++start)
                {
                    foreach (var item in items)
                    {
                        gearPool.RemoveAll(x => x.m_name == item.Key);
                    }

                    if (gearPool.Count == 0)
                    {
                        continue;
                    }
                    DBMeta.GearItem nextItem = gearPool[rnd.Next(gearPool.Count)];

                    items.Add(nextItem.m_name, new GearItem(nextItem.m_name, 1, dupCounts[start], false));
                }
            }

            chest.State = DBMeta.ChestState.Unlocking;
            chest.Items = items;
            // Random.Next with two bounds includes the minimum, excludes the maximum, and throws
            // ArgumentOutOfRangeException when the minimum is the larger of the two.
            chest.Coins = new Dictionary<string, int> { { S_COIN, rnd.Next(databaseItem.m_minCoins, databaseItem.m_maxCoins) } };
            // The unlock time is the current server time plus m_unlockTime seconds;
            // AnyChestUnlocking compares against it.
            chest.TimeUnlocked = federationTimeComponent.CurrentServerTimeUTC + new TimeSpan(0, 0, databaseItem.m_unlockTime);
            Sync();
            return true;
        }

        /// <summary>
        /// True while a chest is Unlocking and its TimeUnlocked is still ahead of server time. A
        /// chest whose time has passed no longer counts here, even though its state is still
        /// Unlocking.
        /// </summary>
        public bool AnyChestUnlocking()
        {
            DateTime currentTime = federationTimeComponent.CurrentServerTimeUTC;
            foreach (BattleRewardChest brc in BattleRewardChests)
            {
                if (brc != null && brc.State == DBMeta.ChestState.Unlocking)
                {
                    if (brc.TimeUnlocked > currentTime)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Grants every stored gear quantity and currency amount, raising one tracking event per
        /// entry. It then resets the chest to Empty with fresh empty maps and syncs. It does not
        /// read the chest's state, so callers decide when a chest may be collected.
        /// </summary>
        public bool CollectChestRewards(BattleRewardChest chest)
        {
            DBMeta.GearItem.ID gearItemId = new DBMeta.GearItem.ID();
            foreach (KeyValuePair<string, GearItem> itemTuple in chest.Items)
            {
                AddGear(itemTuple.Key, itemTuple.Value.Quantity);
                // The gear id is resolved only to pass the database entry to the tracking event.
                MetaDatabase.Find(itemTuple.Key, out gearItemId);
                var db = MetaDatabase.Get(gearItemId);

                World.RaiseEvent(GameTrackingComponent.RewardChestItemsOpenedEvent, new GameTrackingComponent.RewardChestItemsOpenedArgs(db, FedId, itemTuple.Value.Quantity));
            }

            foreach (KeyValuePair<string, int> currencyTuple in chest.Coins)
            {
                AddCurrency(currencyTuple.Key, currencyTuple.Value);

                World.RaiseEvent(GameTrackingComponent.RewardChestCurrencyOpenedEvent, new GameTrackingComponent.RewardChestCurrencyOpenedArgs(currencyTuple.Key, currencyTuple.Value, FedId));
            }
            chest.State = DBMeta.ChestState.Empty;
            chest.Items = new Dictionary<string, GearItem>();
            chest.Coins = new Dictionary<string, int>();
            Sync();
            return true;
        }

        /// <summary>
        /// Puts a chest of the given type in the first free slot. It appends when the index is past
        /// the end of the list, creates a chest when the slot is null, and otherwise reuses the
        /// slot object by setting its type and the Closed state. The receive event is raised before
        /// the slot check, so it fires even when every slot is taken and false is returned.
        /// </summary>
        public bool AddBattleRewardChest(string chestType)
        {
            int slot = FirstFreeChestSlot();
            World.RaiseEvent(GameTrackingComponent.ReceiveChestEvent, new GameTrackingComponent.ReceiveChestArgs(FedId));

            if (slot == -1)
            {
                return false;
            }
            if (slot >= BattleRewardChests.Count)
            {
                BattleRewardChests.Add(new BattleRewardChest("slot" + slot, chestType));
            }
            else if (BattleRewardChests[slot] == null)
            {
                BattleRewardChests[slot] = new BattleRewardChest("slot" + slot, chestType);
            }
            else
            {
                BattleRewardChests[slot].ChestType = chestType;
                BattleRewardChests[slot].State = DBMeta.ChestState.Closed;
            }
            return true;
        }

        #endregion //ChestSlots

        #region Gear

        /// <summary>
        /// Owned gear with a level, a duplicate quantity that upgrades spend, and an equipped flag
        /// that ValidateProfileItems reads.
        /// </summary>
        public class GearItem : OwnedUsedCountedItem
        {
            [TemplateIgnore(false)]
            int level = 0;
            [TemplateIgnore(false)]
            int quantity = 1;
            [TemplateIgnore(false)]
            bool equipped = false;

            public GearItem()
            {
            }
            public GearItem(string _identifier, int _level, int _quantity, bool _equipped)
            {
                uid = new UID(_identifier);
                Level = _level;
                Quantity = _quantity;
                Equipped = _equipped;
            }

            [TemplateIgnore(true)]
            public int Level
            {
                get { return level; }
                set { level = value; }
            }

            [TemplateIgnore(true)]
            public int Quantity
            {
                get { return quantity; }
                set { quantity = value; }
            }

            [TemplateIgnore(true)]
            public bool Equipped
            {
                get { return equipped; }
                set { equipped = value; }
            }
        }

        /// <summary>
        /// Working gear collection keyed by gear name; G, GearList and the statistic properties
        /// below all read it.
        /// </summary>
        [Browsable(false)]
        [SerializeIgnore]
        [TemplateIgnore]
        public OwnedItemList<GearItem> Gear = new OwnedItemList<GearItem>();

        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public Dictionary<string, GearItem> G
        {
            get => Gear.ToDictionary();
            set => Gear = new OwnedItemList<GearItem>(value);
        }

        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore]
        public List<GearItem> GearList
        {
            get => Gear.ToList();
            set => Gear = new OwnedItemList<GearItem>(value);
        }

        /// <summary>
        /// Computed statistic. The getter always recomputes from Gear, and the empty setter lets
        /// the property take part in serialization while any stored value read back is discarded.
        /// The other count and MostUsed properties use the same scheme.
        /// </summary>
        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public int GearItemCount
        {
            get => Gear.Count();
            protected set { }
        }

        /// <summary>
        /// Returns the key with the highest UsedCount. OrderBy is stable, so among ties the entry
        /// enumerated last wins. On an empty collection, LastOrDefault yields a default pair whose
        /// Key is null.
        /// </summary>
        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public string MostUsedGear
        {
            get => Gear.OrderBy(x => x.Value.UsedCount).LastOrDefault().Key;
            protected set { }
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public int GearUpgradesPerformed
        {
            // Sum of levels across all owned gear.
            get => Gear.Sum(x => x.Value.Level);
            protected set { }
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public int GearLevel
        {
            // Highest gear level. The Count guard is needed because Max throws on an empty
            // sequence.
            get => Gear.Count == 0 ? 0 : Gear.Max(x => x.Value.Level);
            protected set { }
        }

        /// <summary>
        /// Adds the quantity to the gear entry for that name. For a missing name, GetValueOrDefault
        /// is given a default at level 1, quantity 0, unequipped.
        /// </summary>
        protected void AddGear(string gearId, int quantity)
        {
            var gi = Gear.GetValueOrDefault(gearId, new GearItem(gearId, 1, 0, false));
            gi.Quantity += quantity;
        }

        /// <summary>
        /// Resolves the database id to its name first, so it requires a loaded meta database.
        /// </summary>
        public void AddGear(DBMeta.GearItem.ID gearId, int quantity)
        {
            AddGear(GetDatabaseMeta().Get(gearId).m_name, quantity);
        }

        /// <summary>
        /// Finds the upgrade row for the item's rarity and current level, then checks in order for
        /// no row, too few coins and too few duplicates. Each failure returns its own result and
        /// reports the shortage to the CRM. On success it spends the coins, takes m_duplicates from
        /// Quantity, raises the level, syncs and reports the acquired item. Names unknown to the
        /// database, or gear the player does not own, give NoUpgradeAvailable.
        /// </summary>
        public DBMeta.GearUpgradeResult UpgradeGear(string gearId)
        {
            var database = GetDatabaseMeta();
            if (database != null && database.Find(gearId, out DBMeta.GearItem.ID databaseItemId) &&
                G.ContainsKey(gearId))
            {
                var item = G[gearId];
                var databaseItem = database.Get(databaseItemId);

                // Example: a Rare item at level 2 needs the row with m_type Rare and m_level 2;
                // when no row exists for its level, the item cannot be upgraded further.
                var nextUpgrade = database.m_gearRarityUpgradeCosts.Where(x => x.m_type == databaseItem.m_rarity && x.m_level == item.Level).FirstOrDefault();
                if (nextUpgrade == null)
                {
                    return DBMeta.GearUpgradeResult.NoUpgradeAvailable;
                }
                else if (GetCurrency(S_COIN) < nextUpgrade.m_coins)
                {
                    // The CRM item string is the gear id with the target level appended, so an
                    // item axe at level 1 reports axe2.
                    NotEnoughResource(S_COIN, item.Id + (item.Level + 1));
                    return DBMeta.GearUpgradeResult.NotEnoughCoins;
                }
                else if (item.Quantity < nextUpgrade.m_duplicates)
                {
                    NotEnoughResource("duplicates", item.Id + (item.Level + 1));
                    return DBMeta.GearUpgradeResult.NotEnoughDuplicates;
                }
                else
                {
                    SpendCurrency(S_COIN, nextUpgrade.m_coins, GameTrackingComponent.SpendAction.UPGRADE, GameTrackingComponent.Screen.SHOP);
                    item.Quantity -= nextUpgrade.m_duplicates;
                    item.Level++;
                    Sync();
                    ItemAcquired(item.Id + item.Level);
                    // ResourceEmpty is reported only when this upgrade cost coins and left the
                    // balance at exactly zero.
                    if (GetCurrency(S_COIN) == 0 && nextUpgrade.m_coins != 0) { ResourceEmpty(S_COIN); }
                    return DBMeta.GearUpgradeResult.Success;
                }
            }
            else
            {
                return DBMeta.GearUpgradeResult.NoUpgradeAvailable;
            }
        }

        #endregion //Gear

        #region Emotes

        /// <summary>
        /// Emote entry; it carries only the inherited uid and use counter.
        /// </summary>
        public class EmoteItem : OwnedUsedCountedItem
        {
            public EmoteItem()
            {
            }
        }

        [Browsable(false)]
        [SerializeIgnore]
        [TemplateIgnore]
        public OwnedItemList<EmoteItem> Emotes = new OwnedItemList<EmoteItem>();

        [Browsable(false)]
        [SyncReliable]
        [Serialize]
        [TemplateIgnore(false)]
        public Dictionary<string, EmoteItem> E
        {
            get => Emotes.ToDictionary();
            set => Emotes = new OwnedItemList<EmoteItem>(value);
        }

        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore]
        public List<EmoteItem> EmotesList
        {
            get => Emotes.ToList();
            set => Emotes = new OwnedItemList<EmoteItem>(value);
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public int EmoteItemCount
        {
            get => Emotes.Count();
            protected set { }
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public string MostUsedEmote
        {
            get => Emotes.OrderBy(x => x.Value.UsedCount).LastOrDefault().Key;
            protected set { }
        }

        #endregion //Emotes

        #region Taunts

        public class TauntItem : OwnedUsedCountedItem
        {
            public TauntItem()
            {
            }
        }

        [Browsable(false)]
        [SerializeIgnore]
        [TemplateIgnore]
        public OwnedItemList<TauntItem> Taunts = new OwnedItemList<TauntItem>();

        [Browsable(false)]
        [SyncReliable]
        [Serialize]
        [TemplateIgnore(false)]
        public Dictionary<string, TauntItem> T
        {
            get => Taunts.ToDictionary();
            set => Taunts = new OwnedItemList<TauntItem>(value);
        }

        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore]
        public List<TauntItem> TauntsList
        {
            get => Taunts.ToList();
            set => Taunts = new OwnedItemList<TauntItem>(value);
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public int TauntItemCount
        {
            get => Taunts.Count();
            protected set { }
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public string MostUsedTaunt
        {
            get => Taunts.OrderBy(x => x.Value.UsedCount).LastOrDefault().Key;
            protected set { }
        }

        #endregion //Taunts

        #region Profile and Match Result

        /// <summary>
        /// Size limit on ResultHistory, enforced by ApplyMatchResult.
        /// </summary>
        public int MaximumResultHistory { get; private set; } = 10;

        /// <summary>
        /// Result waiting for reward processing. While it is non-null, HasPendingMatchResults is
        /// true, until ApplyPendingMatchResultRewards clears it.
        /// </summary>
        [Browsable(false)]
        [SerializeIgnore]
        [TemplateIgnore]
        public MatchResult LastMatchResult = null;

        /// <summary>
        /// Results with the most recent first, filled by ApplyMatchResult.
        /// </summary>
        [SerializeIgnore]
        [TemplateIgnore]
        [Browsable(false)]
        public List<MatchResult> ResultHistory = new List<MatchResult>();

        /// <summary>
        /// Serialized aliases for the two fields above; lr and rh pass the objects themselves
        /// through.
        /// </summary>
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        public MatchResult lr
        {
            get => LastMatchResult;
            set => LastMatchResult = value;
        }

        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(false)]
        public List<TORBELIXPlayerProfileComponent.MatchResult> rh
        {
            get => ResultHistory;
            set => ResultHistory = value;
        }

        public bool HasPendingMatchResults()
        {
            return LastMatchResult != null;
        }

        public bool JoinAsSpectator { get; set; } = false;

        /// <summary>
        /// First-run progress flags. Each one is saved and synced, and OnDiskProfile also copies
        /// each one to the local file.
        /// </summary>
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEAgreedToDisclaimer { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEFinishedFirstBattle { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEFirstRewardGiven { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUESecondRewardGiven { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEWeaponGiven { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEFinishedSecondBattle { get; set; } = false;
        /// <summary>
        /// Read by CalculateRewardsForPendingMatchResults: while this is false, the Starter chest
        /// type is preferred over placement-based chests.
        /// </summary>
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEReceivedStarterChest { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEOpenedStarterChest { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEFinishedTutorial { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEGearInspected { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUECharacterInspected { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEDayOneRewardGiven { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEWeaponEventStarted { get; set; } = false;
        /// <summary>
        /// Set by CheckD1ContentUnlock once the day after FirstLaunchTime's date has begun.
        /// </summary>
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool D1ContentUnlocked { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUESpectatorInfoDismissed { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEPlayedMatchD1 { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUESurveyShown { get; set; } = false;
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public bool FTUEFinishedActionTutorial { get; set; } = false;
        /// <summary>
        /// DateTime.MinValue marks a profile that has never been stamped; OnProfileLoaded replaces
        /// it with the current server time.
        /// </summary>
        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public DateTime FirstLaunchTime { get; set; }=DateTime.MinValue;

        /// <summary>
        /// One finished match as passed to ApplyMatchResult. Rank 1 is treated as the win, Rank and
        /// PlayerCount choose the chest type, and StartedAsSpectator limits the rewards.
        /// </summary>
        public class MatchResult
        {
            public bool StartedAsSpectator { get; set; }
            public int Rank { get; set; }
            public int PlayerCount { get; set; }
            public int Kills { get; set; }
            public string Performance { get; set; }
        }
        #endregion //Profile and Match Result

        #region SponorLevels

        /// <summary>
        /// Derived from SponsorXp by RecalculateLevels; it starts at 1.
        /// </summary>
        [Category("Progression")]
        [SyncReliable]
        [TemplateIgnore(false)]
        public int SponsorLevel { get => _SponsorLevel; set => NotifySet(ref _SponsorLevel, value); }
        int _SponsorLevel = 1;

        [Category("Progression")]
        [SyncReliable]
        [TemplateIgnore(false)]
        public int SponsorXp
        {
            get => _SponsorXp;
            protected set => NotifySet(ref _SponsorXp, value);
        }
        int _SponsorXp = 0;

        /// <summary>
        /// Fraction of the way from PreviousLevelXpRequired to NextLevelXpRequired. Example: 100
        /// and 300 with SponsorXp 150 give 50/200 = 0.25. Equal thresholds would divide by zero, so
        /// 0 is returned instead.
        /// </summary>
        public float SponsorLevelProgression => NextLevelXpRequired - PreviousLevelXpRequired != 0 ? ((float)(SponsorXp - PreviousLevelXpRequired) / (float)(NextLevelXpRequired - PreviousLevelXpRequired)) : 0f;

        [Category("Progression")]
        [SyncReliable]
        [TemplateIgnore(false)]
        public int Trophies
        {
            get => _Trophies;
            protected set => NotifySet(ref _Trophies, value);
        }
        /// <summary>
        /// Increased by ApplyPendingMatchResultRewards and copied to the local file.
        /// </summary>
        int _Trophies = 0;

        /// <summary>
        /// Selects which reward chests apply and caps the unlock level of gear that
        /// StartUnlockChest draws.
        /// </summary>
        [Category("Progression")]
        [SyncReliable]
        [TemplateIgnore(false)]
        public int League
        {
            get => _League;
            protected set => NotifySet(ref _League, value);
        }
        int _League = 0;

        #endregion //SponorLevels

        #region SponsorActions

        public class SponsorActionItem : OwnedUsedCountedItem
        {
            public SponsorActionItem()
            {
            }
        }

        [Browsable(false)]
        [SerializeIgnore]
        [TemplateIgnore]
        public OwnedItemList<SponsorActionItem> SponsorActions = new OwnedItemList<SponsorActionItem>();

        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        [Browsable(false)]
        public Dictionary<string, SponsorActionItem> SA
        {
            get => SponsorActions.ToDictionary();
            set => SponsorActions = new OwnedItemList<SponsorActionItem>(value);
        }

        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore]
        public List<SponsorActionItem> SponsorActionsList
        {
            get => SponsorActions.ToList();
            set => SponsorActions = new OwnedItemList<SponsorActionItem>(value);
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public int SponsorActionItemCount
        {
            get => SponsorActions.Count();
            protected set { }
        }

        [Category("TORBELIX")]
        [Serialize]
        [TemplateIgnore(false)]
        [Browsable(true)]
        public string MostUsedSponsorAction
        {
            get => SponsorActions.OrderBy(x => x.Value.UsedCount).LastOrDefault().Key;
            protected set { }
        }

        #endregion //SponsorActions

        #region BodyParts

        /// <summary>
        /// Owned body part names, saved and synced as BP and shown in the editor as BodyPartsList.
        /// </summary>
        [SerializeIgnore]
        [TemplateIgnore]
        [Browsable(false)]
        public OwnedItemSet BodyParts = new OwnedItemSet();

        /// <summary>
        /// Male and female sets have their own saved forms, BPM and BPF; only BodyParts goes into
        /// OnDiskProfile.
        /// </summary>
        [Browsable(false)]
        [SerializeIgnore]
        [TemplateIgnore]
        public OwnedItemSet MaleBodyParts = new OwnedItemSet();

        [SerializeIgnore]
        [TemplateIgnore]
        [Browsable(false)]
        public OwnedItemSet FemaleBodyParts = new OwnedItemSet();

        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        [Browsable(false)]
        public Dictionary<string, int> BP
        {
            get => BodyParts;
            set => BodyParts = value;
        }

        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore(true)]
        public List<string> BodyPartsList
        {
            get => BodyParts.ToDictionary().Keys.ToList();
            set => BodyParts = new OwnedItemSet(value);
        }

        /// <summary>
        /// Resolves the part name from the game database, not the meta database.
        /// </summary>
        public void AddBodyPart(DBGame.BodyPart.ID partId)
        {
            BodyParts.Add(World.GetDatabaseGame().Get(partId).m_name);
        }

        [Browsable(false)]
        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        public Dictionary<string, int> BPM
        {
            get => MaleBodyParts;
            set => MaleBodyParts = value;
        }

        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore(true)]
        public List<string> MaleBodyPartsList
        {
            get => MaleBodyParts.ToDictionary().Keys.ToList();
            set => MaleBodyParts = new OwnedItemSet(value);
        }

        [Serialize]
        [TemplateIgnore(false)]
        [SyncReliable]
        [Browsable(false)]
        public Dictionary<string, int> BPF
        {
            get => FemaleBodyParts;
            set => FemaleBodyParts = value;
        }

        [Category("TORBELIX")]
        [SerializeIgnore]
        [TemplateIgnore(true)]
        public List<string> FemaleBodyPartsList
        {
            get => FemaleBodyParts.ToDictionary().Keys.ToList();
            set => FemaleBodyParts = new OwnedItemSet(value);
        }

        #endregion //BodyParts

        /// <summary>
        /// Works out, without applying anything, what LastMatchResult earns. Returns false with
        /// null rewards when no meta database is loaded. Returns false with partly filled rewards
        /// when no combat reward row matches the rank. With no pending result, it returns true with
        /// empty currencies and chest type None. A player who started as a spectator gets only
        /// sponsor tokens and sponsor XP, and never a chest.
        /// </summary>
        public bool CalculateRewardsForPendingMatchResults(out MatchRewards rewards)
        {
            var database = GetDatabaseMeta();
            if (database == null)
            {
                rewards = null;
                return false;
            }
            rewards = new MatchRewards();
            rewards.currencies = new Dictionary<string, int>();
            rewards.chestType = "None";
            if (LastMatchResult != null)
            {
                // Rewards come from the first m_combatRewards row whose m_rank equals the result's
                // rank; a null list also yields no row.
                var item = database.m_combatRewards?.Where(x => x.m_rank == LastMatchResult.Rank).FirstOrDefault();
                if (item == null)
                {
                    return false;
                }
                if (!LastMatchResult.StartedAsSpectator)
                {
                    rewards.currencies.Add(S_COMBAT_TOKENS, item.m_battleTokens);
                    rewards.currencies.Add(S_COIN, item.m_coins);
                    rewards.combatXP = item.m_combatXP;
                    rewards.trophies = item.m_trophies;
                }
                rewards.currencies.Add(S_SPONSOR_TOKENS, item.m_sponsorTokens);
                rewards.sponsorXP = item.m_sponsorXP;

                // calculate the chest dropped
                if (!LastMatchResult.StartedAsSpectator && FreeChestSlotAvailable())
                {
                    // Takes the chests of the player's League, or all chests if none match. The
                    // first candidate stays the choice whenever the narrower filter below finds
                    // nothing.
                    var availableChests = database.m_rewardChests.Where(x => x.m_league == League);
                    if (availableChests.None())
                    {
                        availableChests = database.m_rewardChests;
                    }

                    var chest = availableChests.FirstOrDefault();
                    // The cases are checked in order: Starter until FTUEReceivedStarterChest is
                    // set, then Win for rank 1, Top for ranks below half the player count, and
                    // Bottom otherwise. PlayerCount / 2 is integer division, so with 9 players
                    // half is 4: ranks 2 and 3 are Top, and rank 4 onward is Bottom.
                    if (!FTUEReceivedStarterChest)
                    {
                        availableChests = availableChests.Where(x => x.m_type == DBMeta.BattlePlacementType.Starter);
                        if (availableChests.Any())
                        {
                            chest = availableChests.FirstOrDefault();
                        }
                    }
                    else if (LastMatchResult.Rank == 1)
                    {
                        availableChests = availableChests.Where(x => x.m_type == DBMeta.BattlePlacementType.Win);
                        if (availableChests.Any())
                        {
                            chest = availableChests.FirstOrDefault();
                        }
                    }
                    else if ((LastMatchResult.Rank) < (LastMatchResult.PlayerCount / 2))
                    {
                        availableChests = availableChests.Where(x => x.m_type == DBMeta.BattlePlacementType.Top);
                        if (availableChests.Any())
                        {
                            chest = availableChests.FirstOrDefault();
                        }
                    }
                    else
                    {
                        availableChests = availableChests.Where(x => x.m_type == DBMeta.BattlePlacementType.Bottom);
                        if (availableChests.Any())
                        {
                            chest = availableChests.FirstOrDefault();
                        }
                    }

                    rewards.chestType = chest.m_name;
                }
            }
            return true;
        }

        /// <summary>
        /// Applies rewards from CalculateRewardsForPendingMatchResults and clears LastMatchResult,
        /// so a second call does nothing until a new result arrives. XP is added before
        /// RecalculateLevels so the new levels reflect it. The chest goes through
        /// AddBattleRewardChest, which returns false when no slot is free. The save is started
        /// without being awaited, and Sync follows.
        /// </summary>
        public void ApplyPendingMatchResultRewards(MatchRewards rewards)
        {
            if (LastMatchResult != null)
            {
                if (!LastMatchResult.StartedAsSpectator && rewards.chestType != "None")
                {
                    AddBattleRewardChest(rewards.chestType);
                }

                SponsorXp += rewards.sponsorXP;
                Xp += rewards.combatXP;
                RecalculateLevels();

                Trophies += rewards.trophies;

                foreach (var currencyTuple in rewards.currencies)
                {
                    AddCurrency(currencyTuple.Key, currencyTuple.Value);
                }
                LastMatchResult = null;
                SaveProfile(CancellationToken).FireAndForgetTask();
                Sync();
            }
        }

        /// <summary>
        /// Writes the local file on a worker thread, then runs the base save.
        /// </summary>
        protected override async Task DoSaveProfile(CancellationToken ct)
        {
            await Task.Run(() => SaveToDisk());
            await base.DoSaveProfile(ct);
        }

        private const string filename = "profile_data.json";

        /// <summary>
        /// Serializes an OnDiskProfile snapshot with Json.NET and writes it. When the stream cannot
        /// be opened, nothing is written and no error is raised.
        /// </summary>
        public void SaveToDisk()
        {
            SaveStream file = SaveStream.OpenWrite(filename);
            if (file.IsOpen)
            {
                OnDiskProfile onDiskProfile = new OnDiskProfile();
                onDiskProfile.FromProfile(this);

                string json = JsonConvert.SerializeObject(onDiskProfile);
                file.Write(json);

                file.Flush();
                file.Close();
            }
        }

        /// <summary>
        /// Reads the local file back if it exists. If the JSON deserializes to null, it is ignored;
        /// otherwise ToProfile overwrites the profile values it covers.
        /// </summary>
        public void LoadFromDisk()
        {
            if (SaveStream.Exists(filename))
            {
                string json = SaveStream.ReadAllText(filename);
                OnDiskProfile onDiskProfile = JsonConvert.DeserializeObject<OnDiskProfile>(json);

                if (onDiskProfile != null)
                {
                    onDiskProfile.ToProfile(this);
                }
            }
        }

        /// <summary>
        /// Applies the local file first, then stamps FirstLaunchTime if it still holds MinValue.
        /// The D1 check runs only on the first load in this process, and the profile is saved when
        /// that check unlocks content. base.OnProfileLoaded runs last.
        /// </summary>
        protected override void OnProfileLoaded()
        {
            LoadFromDisk();
            if (FirstLaunchTime == DateTime.MinValue)
            {
                FirstLaunchTime = federationTimeComponent.CurrentServerTimeUTC;
            }

            if (newLaunch)
            {
                if (CheckD1ContentUnlock())
                {
                    SaveProfile(CancellationToken).FireAndForgetTask();
                }
            }

            newLaunch = false;
            base.OnProfileLoaded();
        }

        /// <summary>
        /// Static, so all instances share it; OnProfileLoaded clears it after its first run.
        /// </summary>
        private static bool newLaunch = true;
        /// <summary>
        /// Midnight at the start of the day after FirstLaunchTime's date. Example: a first launch
        /// at 15:30 on day N rolls over at 00:00 on day N+1, 8.5 hours later.
        /// </summary>
        public DateTime GetD1RetentionRollover()
        {                        
            var rollover = FirstLaunchTime.Date;
            rollover = rollover.AddDays(1);
            return rollover;
        }

        /// <summary>
        /// Becomes negative once the rollover has passed, which is what CheckD1ContentUnlock tests.
        /// </summary>
        public TimeSpan GetRemainingTimeToD1RetentionRollover()
        {      
            return GetD1RetentionRollover() - federationTimeComponent.CurrentServerTimeUTC;
        }

        /// <summary>
        /// Returns true only on the call that flips D1ContentUnlocked from false to true, so
        /// callers save just once. Once set, the flag stays set, and later calls return false
        /// without checking the time.
        /// </summary>
        public bool CheckD1ContentUnlock()
        {
            if (D1ContentUnlocked)
            {
                return false;
            }

            D1ContentUnlocked = GetRemainingTimeToD1RetentionRollover() < TimeSpan.Zero;
            return D1ContentUnlocked;
        }

        /// <summary>
        /// Client entry point: the check and the save run only on the side where
        /// InvokeAndIsRemoteEnd returns true.
        /// </summary>
        [ClientRequest]
        public void RequestCheckD1ContentUnlock()
        {
            if (this.RemoteCall(true).InvokeAndIsRemoteEnd())
            {
                if (CheckD1ContentUnlock())
                {
                    SaveProfile(CancellationToken).FireAndForgetTask();
                }
            }
        }

        /// <summary>
        /// Records a new result as pending and as the newest history entry, replacing any pending
        /// result that was not yet rewarded. History is trimmed to MaximumResultHistory - 1 entries
        /// before the insert. Example: with 10 stored and a maximum of 10, exceedingResults is 1,
        /// index 9 is removed, and the new result goes to index 0, leaving 10.
        /// </summary>
        public void ApplyMatchResult(MatchResult mr)
        {
            if (LastMatchResult != null)
            {
                // The overridden result should not be applied (user would not recieve the rewards)
            }
            LastMatchResult = mr;

            int newEntryCount = ResultHistory.Count;
            int exceedingResults = newEntryCount - (MaximumResultHistory - 1);
            if (exceedingResults > 0)
            {
                ResultHistory.RemoveRange(MaximumResultHistory - 1, exceedingResults);
            }
            ResultHistory.Insert(0, mr);
        }

        /// <summary>
        /// Returns the definition's unlock cost as is.
        /// </summary>
        public int CostToUnlockChest(DBMeta.RewardChest rewardChest)
        {
            return rewardChest.m_unlockCost;
        }

        #region Battle rewards

        /// <summary>
        /// One chest slot. The states set in this file go from Empty, to Closed when
        /// AddBattleRewardChest fills the slot, to Unlocking after StartUnlockChest, to Unlocked
        /// after InstantUnlockChest, and back to Empty after CollectChestRewards.
        /// </summary>
        public class BattleRewardChest
        {
            [TemplateIgnore(false)]
            string chestType = string.Empty;

            [TemplateIgnore(false)]
            DBMeta.ChestState state = DBMeta.ChestState.Empty;

            /// <summary>
            /// new DateTime(0) equals DateTime.MinValue, the value held before any unlock has
            /// started.
            /// </summary>
            [TemplateIgnore(false)]
            DateTime timeUnlocked = new DateTime(0);

            /// <summary>
            /// c and d are the stored forms behind Items and Coins; they are public
            /// auto-properties, while the other chest state lives in private fields.
            /// </summary>
            [TemplateIgnore(false)]
            public Dictionary<string, GearItem> c { get; set; } = new Dictionary<string, GearItem>();

            [TemplateIgnore(false)]
            public Dictionary<string, int> d { get; set; } = new Dictionary<string, int>();

            public BattleRewardChest()
            {
                State = DBMeta.ChestState.Empty;
            }

            public BattleRewardChest(string identifier) : this()
            {
                Id = identifier;
            }

            /// <summary>
            /// This constructor does not chain to the parameterless one; it sets Closed itself to
            /// mark a filled slot.
            /// </summary>
            public BattleRewardChest(string identifier, string type)
            {
                Id = identifier;
                ChestType = type;
                State = DBMeta.ChestState.Closed;
            }

            public string Id { get; set; }

            [TemplateIgnore]
            public string ChestType
            {
                get => chestType;
                set => chestType = value;
            }

            [TemplateIgnore]
            public DBMeta.ChestState State
            {
                get => state;
                set => state = value;
            }

            [TemplateIgnore]
            public DateTime TimeUnlocked
            {
                get => timeUnlocked;
                set => timeUnlocked = value;
            }

            [TemplateIgnore(true)]
            public Dictionary<string, GearItem> Items
            {
                get => c;
                set => c = value;
            }

            [TemplateIgnore(true)]
            public Dictionary<string, int> Coins
            {
                get => d;
                set => d = value;
            }
        }

        #endregion //Battle rewards

        /// <summary>
        /// Synced to clients but excluded from saving.
        /// </summary>
        [SerializeIgnore]
        [TemplateIgnore]
        [SyncReliable]
        public bool AllowCheats { get; set; }

        /// <summary>
        /// The time component is fetched here because chest timers, FirstLaunchTime and the D1
        /// rollover all read server time through it.
        /// </summary>
        protected override void OnCreate()
        {
            federationTimeComponent = World.GetGlobalComponent<FederationTimeComponent>();
            base.OnCreate();
        } 

        #region Met Data from CRM
        // ------------------- METADATA from CRM ----------------------

        private FederationTimeComponent federationTimeComponent;
        /// <summary>
        /// Parsed meta database, null until CrmJsonString2 receives its first text. GetDatabaseMeta
        /// exposes it, and most callers check it for null.
        /// </summary>
        private DBMeta.Database MetaDatabase;
        /// <summary>
        /// Raised after MetaDatabase has been replaced and before ValidateProfileItems runs.
        /// </summary>
        public event EventHandler OnDatabaseReload;

        /// <summary>
        /// The raw meta JSON. Assigning it rebuilds the database only when NotifySet reports a
        /// changed value, then raises OnDatabaseReload and revalidates the profile; assigning the
        /// same text again does nothing. A parse failure raises InvalidOperationException out of
        /// the setter.
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore]
        [NotifySyncReliable]
        [SerializeIgnore]
        private string CrmJsonString2
        {
            get => _crmJsonString;
            set
            {
                if (NotifySet(ref _crmJsonString, value))
                {
                    MetaDatabase = LoadMetaDatabaseFromString(_crmJsonString);
                    OnDatabaseReload?.Invoke(this, EventArgs.Empty);
                    ValidateProfileItems();
                }
            }
        }

        public const string MetaDatabasePath = "Iris/GameOfChampions_metadb.json";

        private string _crmJsonString;

        /// <summary>
        /// Parses into a new database and throws rather than returning a partly filled one.
        /// </summary>
        public static DBMeta.Database LoadMetaDatabaseFromString(string jsonString)
        {
            DBMeta.Database database = new DBMeta.Database();
            if (!DBMeta.DatabaseReader.Read(jsonString, database))
            {
                throw new InvalidOperationException("Failed to load critical meta db file!");
            }
            return database;
        }

        public DBMeta.Database GetDatabaseMeta()
        {
            return MetaDatabase;
        }

        /// <summary>
        /// Awaits a config refresh and feeds the raw game parameters, in compact form, to
        /// CrmJsonString2. A null CRM leaves the database as it is.
        /// </summary>
        public async Task LoadMetaDBFromCRM(CRMComponent crm, CancellationToken ct)
        {
            if (crm != null)
            {
                var result = await crm.RefreshCrmConfig(ct);
                if (ct.IsCancellationRequested)
                {
                    // Optimize for shutdown
                    return;
                }
                CrmJsonString2 = result.RawGameParameters.ToCompactString();
            }
        }

        /// <summary>
        /// Loads the meta JSON from the asset when it exists; otherwise the database stays as it
        /// was.
        /// </summary>
        public void LoadMetaDBFromFile()
        {
            if (GlfStream.Exists(MetaDatabasePath))
            {
                CrmJsonString2 = AssetStream.ReadAllText(MetaDatabasePath);
            }
        }
        #endregion //Met Data from CRM

        /// <summary>
        /// Chooses the meta data source once at start. When the device id equals the fixed server
        /// id, handlers wait for CRM load and unload events; otherwise the database is read from
        /// the asset file right away.
        /// </summary>
        public override void OnStart()
        {
            if (GameApplication.Instance.Args.DeviceId == "torbelixGameServerDeviceId")
            {
                World.AddHandler<CrmManager.CRMEventArgs>(CrmManager.CRMLoaded, OnCrmLoaded);
                World.AddHandler<CrmManager.CRMEventArgs>(CrmManager.CRMUnloaded, OnCrmUnloaded);
            }
            else
            {
                LoadMetaDBFromFile();
            }
            base.OnStart();
        }

        public override void OnStop()
        {
            if (World.IsServer())
            {
                World.RemoveHandler<CrmManager.CRMEventArgs>(CrmManager.CRMLoaded, OnCrmLoaded);
                World.RemoveHandler<CrmManager.CRMEventArgs>(CrmManager.CRMUnloaded, OnCrmUnloaded);
            }
        }

        /// <summary>
        /// Each level table is walked in order. The level is 1 plus the number of leading entries
        /// whose m_requiredXp is met, stopping at the first entry not met, so the tables must be in
        /// ascending order. Example: requirements 100, 250 and 500 with 260 XP give level 3.
        /// </summary>
        public void RecalculateLevels()
        {
            var database = GetDatabaseMeta();
            if (database != null)
            {
                int newLevel = 1;
                for (int i = 0; i < database.m_sponsorLevelUps.Count; ++i)
                {
                    if (SponsorXp < database.m_sponsorLevelUps[i].m_requiredXp)
                    {
                        break;
                    }
                    ++newLevel;
                }
                SponsorLevel = newLevel;

                newLevel = 1;
                for (int i = 0; i < database.m_playerLevelUps.Count; ++i)
                {
                    if (Xp < database.m_playerLevelUps[i].m_requiredXp)
                    {
                        break;
                    }
                    ++newLevel;
                }
                Level = newLevel;
            }
        }

        /// <summary>
        /// Runs after every meta database change. A profile with no gear, cash or coins gets a
        /// starting 200 cash and 500 coins, and every database gear item with no owned quantity is
        /// granted once. Entries that are the null gear item or unknown to the database are then
        /// removed. Unequipped gear is equipped until MaxEquippedGearSlots items are equipped, and
        /// levels are recomputed against the new tables.
        /// </summary>
        public void ValidateProfileItems()
        {
            if (Gear.Count == 0 && GetCurrency(S_CASH) == 0 && GetCurrency(S_COIN) == 0)
            {
                AddCurrency(S_CASH, 200);
                AddCurrency(S_COIN, 500);
            }

            foreach (DBMeta.GearItem gearItem in MetaDatabase.m_gearItems)
            {
                if (Gear.GetValueOrDefault(gearItem.m_name, new GearItem(gearItem.m_name, 1, 0, false)).Quantity == 0)
                {
                    AddGear(gearItem.m_name, 1);
                }
            }

            // Names are collected first and removed in a second loop, so Gear is not changed while
            // it is being enumerated.
            List<string> invalidGear = new List<string>();
            string nullGearName = MetaDatabase.Get(MetaDatabase.m_globalNullEntries.m_nullGearItem).m_name;
            foreach (KeyValuePair<string, GearItem> gear in Gear)
            {
                if (gear.Key == nullGearName || !MetaDatabase.Find(gear.Key, out DBMeta.GearItem.ID gearItemId))
                {
                    invalidGear.Add(gear.Key);
                }
            }
            foreach (string gearId in invalidGear)
            {
                Gear.Remove(gearId);
            }

            int equippedCount = 0;
            foreach (KeyValuePair<string, GearItem> gear in Gear)
            {
                if (gear.Value.Equipped)
                {
                    equippedCount++;
                }
            }
            // Example: with one equipped and five unequipped items, the first three unequipped
            // items met in enumeration order are equipped, reaching four.
            if (equippedCount < MaxEquippedGearSlots)
            {
                foreach (KeyValuePair<string, GearItem> gear in Gear)
                {
                    DBMeta.GearItem nullGearItem = MetaDatabase.Get(MetaDatabase.m_globalNullEntries.m_nullGearItem);
                    if (!gear.Value.Equipped && gear.Value.Id != nullGearItem.m_name)
                    {
                        gear.Value.Equipped = true;
                        equippedCount++;
                    }
                    if (equippedCount >= MaxEquippedGearSlots)
                    {
                        break;
                    }
                }
            }
            RecalculateLevels();
        }

        /// <summary>
        /// Reports the new Level to the CRM after the base handling.
        /// </summary>
        protected override void OnPlayerLevelUp()
        {
            base.OnPlayerLevelUp();
            _crm?.LevelUp(Level);
        }

        /// <summary>
        /// Set by OnCrmLoaded and cleared by OnCrmUnloaded. The helper methods below forward to it
        /// and do nothing while it is null.
        /// </summary>
        private CRMComponent _crm = null;

        /// <summary>
        /// Subscribes to pointcut actions before starting the meta database load, which runs
        /// without being awaited.
        /// </summary>
        private void OnCrmLoaded(IRoutedEventNode sender, CrmManager.CRMEventArgs e)
        {
            _crm = e.Crm;
            _crm.PointcutActionTriggered += Crm_OnPointCutActionTriggeredOnServer;

            LoadMetaDBFromCRM(_crm, CancellationToken).FireAndForgetTask();
        }

        /// <summary>
        /// Unsubscribes from the same CRM object it subscribed to, then drops the reference.
        /// </summary>
        private void OnCrmUnloaded(IRoutedEventNode sender, CrmManager.CRMEventArgs e)
        {
            if (_crm != null)
            {
                _crm.PointcutActionTriggered -= Crm_OnPointCutActionTriggeredOnServer;
            }
            _crm = null;
        }

        private void Pause()
        {
            _crm?.Pause();
        }

        private void EnterSection(string section)
        {
            _crm?.EnterSection(section);
        }

        private void ExitSection(string section)
        {
            _crm?.ExitSection(section);
        }

        /// <summary>
        /// Counts one use, then reports the gear id with its level appended to the CRM.
        /// </summary>
        private void UseGear(GearItem gearItem)
        {
            ++gearItem.UsedCount;
            _crm?.ItemUsed((gearItem.Id + gearItem.Level));
        }

        private void ItemAcquired(string item)
        {
            _crm?.ItemAcquired(item);
        }

        private void NotEnoughResource(string resource, string item)
        {
            _crm?.NotEnoughResource(resource, item);
        }

        private void ResourceEmpty(string resource)
        {
            _crm?.ResourceEmpty(resource);
        }

        #region Crm trigger actions

        /// <summary>
        /// Dispatches each triggered CRM action by its type. Types starting with give_object go to
        /// Crm_GiftAwarded with a single item and quantity, and types starting with give_bundle go
        /// to Crm_GiftBundleAwarded with the item list. log builds a property map from the
        /// pointcut's JSON value or, when that value is null, from the action's conditions.
        /// </summary>
        private void Crm_OnPointCutActionTriggeredOnServer(object sender, CRMComponent.PointcutActionTriggeredArgs args)
        {
            foreach (var action in args.Actions)
            {
                if (action.Action.Type.StartsWith("give_object"))
                {
                    Crm_GiftAwarded(action.Action.Id, args.Pointcut.Location, action.Action.Item, action.Action.Quantity, action.Action.Description);
                }
                else if (action.Action.Type.StartsWith("give_bundle"))
                {
                    Crm_GiftBundleAwarded(action.Action.Id, args.Pointcut.Location, action.Action.Description, action.Action.Items);
                }
                else if (action.Action.Type == "log")
                {
                    Dictionary<string, string> properties;
                    if (args.Pointcut.Value != null)
                    {
                        properties = args.Pointcut.Value.Properties().ToDictionary(k => k.Name, v => v.Value.ToString());
                    }
                    else
                    {
                        properties = action.Condition.Conditions.ToDictionary(k => k.LValueName, v => v.RValueStr);
                    }
                }
                else if (action.Action.Type == "log_name")
                {
                    continue;
                }
            }
        }

        [Remote(RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        private void Crm_GiftAwarded(string actionId, string pointcutId, string rewardItem, int qty, string description)
        {
            if (this.RemoteCall(true).CheckAndInvoke(actionId, pointcutId, rewardItem, qty, description))
            {
            }
        }

        [Remote(RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
        private void Crm_GiftBundleAwarded(string actionId, string pointcutId, string description, IEnumerable<Reward> bundle_items)
        {
            if (this.RemoteCall(true).CheckAndInvoke(actionId, pointcutId, description, bundle_items))
            {
                
            }
        }
        #endregion //Crm trigger actions

        /// <summary>
        /// Subset of the profile mirrored to the local JSON file: body parts, last result and
        /// history, gear, chest slots, league, name, trophies and the first-run flags. Json.NET
        /// uses the public field names as JSON keys, so renaming a field changes the keys written,
        /// and files carrying the old key no longer fill that field.
        /// </summary>
        private class OnDiskProfile
        {
            public List<string> bp;
            public MatchResult lr;
            public List<GearItem> gl;
            public List<BattleRewardChest> brc;
            public List<MatchResult> ResultHistory;
            public int league;
            public string name;
            public int trophies;

            // First time in game FRE events
            public bool FTUEAgreedToDisclaimer;
            public bool FTUEFinishedFirstBattle;
            public bool FTUEFinishedTutorial;
            public bool FTUEGearInspected;
            public bool FTUECharacterInspected;
            public bool FTUEFinishedActionTutorial;
            public bool FTUEFinishedSecondBattle;
            public bool FTUESpectatorInfoDismissed;
            public bool D1ContentUnlocked;
            public bool FTUEReceivedStarterChest;
            public bool FTUEPlayedMatchD1;
            public bool FTUEWeaponGiven;
            public bool FTUEDayOneRewardGiven;
            public bool FTUEFirstRewardGiven;
            public bool FTUESecondRewardGiven;
            public bool FTUEOpenedStarterChest;
            public bool FTUEWeaponEventStarted;
            public bool FTUESurveyShown;

            /// <summary>
            /// Copies references for the collections; SaveToDisk serializes them immediately
            /// afterwards.
            /// </summary>
            public void FromProfile(TORBELIXPlayerProfileComponent profile)
            {
                bp = profile.BodyPartsList;
                lr = profile.LastMatchResult;
                gl = profile.GearList;
                brc = profile.C;
                ResultHistory = profile.ResultHistory;
                league = profile.League;
                name = profile.PlayerName;
                trophies = profile.Trophies;
                FTUEAgreedToDisclaimer = profile.FTUEAgreedToDisclaimer;
                FTUEFinishedFirstBattle = profile.FTUEFinishedFirstBattle;
                FTUEFinishedTutorial = profile.FTUEFinishedTutorial;
                FTUEGearInspected = profile.FTUEGearInspected;
                FTUECharacterInspected = profile.FTUECharacterInspected;
                FTUEFinishedActionTutorial = profile.FTUEFinishedActionTutorial;
                FTUEFinishedSecondBattle = profile.FTUEFinishedSecondBattle;
                FTUESpectatorInfoDismissed = profile.FTUESpectatorInfoDismissed;
                FTUEReceivedStarterChest = profile.FTUEReceivedStarterChest;
                FTUEPlayedMatchD1 = profile.FTUEPlayedMatchD1;
                D1ContentUnlocked = profile.D1ContentUnlocked;
                FTUEWeaponGiven = profile.FTUEWeaponGiven;
                FTUEDayOneRewardGiven = profile.FTUEDayOneRewardGiven;
                FTUEFirstRewardGiven = profile.FTUEFirstRewardGiven;
                FTUESecondRewardGiven = profile.FTUESecondRewardGiven;
                FTUEOpenedStarterChest = profile.FTUEOpenedStarterChest;
                FTUEWeaponEventStarted = profile.FTUEWeaponEventStarted;
                FTUESurveyShown = profile.FTUESurveyShown;
            }

            /// <summary>
            /// Collections that are null in the file keep their current profile values.
            /// LastMatchResult, league, trophies and the flags are always overwritten, and a
            /// missing name becomes Player. Gear and body parts go through their list setters,
            /// which rebuild the working collections.
            /// </summary>
            public void ToProfile(TORBELIXPlayerProfileComponent profile)
            {
                if (bp != null)
                {
                    profile.BodyPartsList = bp;
                }
                if (gl != null)
                {
                    profile.GearList = gl;
                }
                profile.LastMatchResult = lr;
                if (brc != null)
                {
                    profile.C = brc;
                }

                profile.League = league;
                profile.PlayerName = name ?? "Player";
                profile.Trophies = trophies;
                if (ResultHistory != null)
                {
                    profile.ResultHistory = ResultHistory;
                }

                profile.FTUEAgreedToDisclaimer = FTUEAgreedToDisclaimer;
                profile.FTUEFinishedFirstBattle = FTUEFinishedFirstBattle;
                profile.FTUEFinishedTutorial = FTUEFinishedTutorial;
                profile.FTUEGearInspected = FTUEGearInspected;
                profile.FTUECharacterInspected = FTUECharacterInspected;
                profile.FTUEFinishedActionTutorial = FTUEFinishedActionTutorial;
                profile.FTUEFinishedSecondBattle = FTUEFinishedSecondBattle;
                profile.FTUESpectatorInfoDismissed = FTUESpectatorInfoDismissed;
                profile.FTUEDayOneRewardGiven = FTUEDayOneRewardGiven;
                profile.D1ContentUnlocked = D1ContentUnlocked;
                profile.FTUEReceivedStarterChest = FTUEReceivedStarterChest;
                profile.FTUEPlayedMatchD1 = FTUEPlayedMatchD1;
                profile.FTUEWeaponGiven = FTUEWeaponGiven;
                profile.FTUEFirstRewardGiven = FTUEFirstRewardGiven;
                profile.FTUESecondRewardGiven = FTUESecondRewardGiven;
                profile.FTUEOpenedStarterChest = FTUEOpenedStarterChest;
                profile.FTUEWeaponEventStarted = FTUEWeaponEventStarted;
                profile.FTUESurveyShown = FTUESurveyShown;
            }
        }

        /// <summary>
        /// Output of CalculateRewardsForPendingMatchResults, consumed by
        /// ApplyPendingMatchResultRewards; a chestType of None means no chest.
        /// </summary>
        public class MatchRewards
        {
            public Dictionary<string, int> currencies;
            public string chestType;
            public int trophies;
            public int combatXP;
            public int sponsorXP;
        }
    }
}
