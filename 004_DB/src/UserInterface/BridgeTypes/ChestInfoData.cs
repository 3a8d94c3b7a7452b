/*
 * Each constructor argument is copied into the field of the same name, and nothing checks the
 * values, so minCoins above maxCoins or negative counts pass through unchanged.
 */
namespace UserInterface.BridgeTypes
{
    /// <summary>What a chest holds and what unlocking it costs, for the chest info screen.</summary>
    public struct ChestInfoData
    {
        public int minCoins;
        public int maxCoins;
        public int numCards;
        public int minRare;
        public int minEpic;
        /// <summary>
        /// costToUnlock and timeToUnlock are signed ints, but timeToStart is a uint and cannot hold
        /// a negative value.
        /// </summary>
        public int costToUnlock;
        /// <summary>Seconds.</summary>
        public int timeToUnlock;
        public DBMeta.BattlePlacementType type;
        public string title;
        /// <summary>Seconds until the chest may start unlocking.</summary>
        public uint timeToStart;

        /// <summary>
        /// default(ChestInfoData) skips this constructor, leaving every number zero and title null.
        /// </summary>
        public ChestInfoData(int minCoins, int maxCoins, int numCards, int minRare, int minEpic, int costToUnlock,
            int timeToUnlock, DBMeta.BattlePlacementType type, string title, uint timeToStart)
        {
            this.minCoins = minCoins;
            this.maxCoins = maxCoins;
            this.numCards = numCards;
            this.minRare = minRare;
            this.minEpic = minEpic;
            this.costToUnlock = costToUnlock;
            this.timeToUnlock = timeToUnlock;
            this.type = type;
            this.title = title;
            this.timeToStart = timeToStart;
        }
    }
}
