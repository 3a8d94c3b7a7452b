namespace UserInterface.Menus.Quest
{
    partial class GoalsPoolItem
    {
        public void Destroy()
        {
        }

        public object DisplayEventTokens(object value0)
        {
            return default;
        }

        public object DisplaySoftCoins(object value0)
        {
            return default;
        }

        public void Init(GoalData value0, string empty)
        {
        }

        public void SetClaimRewardButtonText(object value0)
        {
        }

        public void SetClaimedText(object value0)
        {
        }

        public object SetHardCurrencyQuantity(object value0)
        {
            return default;
        }

        public object SetMultipleSeasonSPQuantity(string value0)
        {
            return default;
        }

        public object SetSeasonSPQuantity(int value0)
        {
            return default;
        }

        public void SetSoftCoinsQuantity(object addCoins)
        {
        }

        public QuestOrderList UIReference { get; set; }

        public SeasonGoalType goalIntId { get; set; }
    }
}
