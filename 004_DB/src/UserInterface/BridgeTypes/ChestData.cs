namespace UserInterface.BridgeTypes
{
    /// <summary>One chest slot of the home screen. index is the slot, set by the chest that shows it.</summary>
    public struct ChestData
    {
        public string id;
        /// <summary>Seconds left to unlock.</summary>
        public uint time;
        public DBMeta.ChestState state;
        public DBMeta.BattlePlacementType type;
        public int index;

        public ChestData(string id, uint time, DBMeta.ChestState state, DBMeta.BattlePlacementType type)
        {
            this.id = id;
            this.time = time;
            this.state = state;
            this.type = type;
            index = 0;
        }
    }
}
