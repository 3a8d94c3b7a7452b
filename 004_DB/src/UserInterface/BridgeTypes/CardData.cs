namespace UserInterface.BridgeTypes
{
    /// <summary>The arena's gear card: the item, its level and copies, and the cost of its next upgrade.</summary>
    public partial struct CardData
    {
        public DBMeta.GearItem.ID id;
        public DBMeta.GearItem gearItem;
        public DBMeta.GearRarityUpgradeCost upgradeCost;
        public int quantity;
        public int level;

        public CardData(DBMeta.GearItem.ID id, DBMeta.GearItem gearItem, DBMeta.GearRarityUpgradeCost upgradeCost, int quantity, int level) : this()
        {
            this.id = id;
            this.gearItem = gearItem;
            this.upgradeCost = upgradeCost;
            this.quantity = quantity;
            this.level = level;
        }
    }
}
