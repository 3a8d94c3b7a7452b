namespace UserInterface.BridgeTypes
{
    /// <summary>A quantity of one currency won in a match.</summary>
    public struct MatchReward
    {
        public MatchRewardType type;
        public int quantity;

        public MatchReward(MatchRewardType type, int quantity)
        {
            this.type = type;
            this.quantity = quantity;
        }
    }
}
