namespace UserInterface.Menus.Quest
{
    partial class GoalsPoolItem
    {
        /// <summary>Takes the list's listeners off the item.</summary>
        public void Destroy()
        {
            btnClaim.TouchTap -= this.Claim;
        }

        /// <summary>Shows a goal in the item (null clears and hides it); container names the goals container's mode.</summary>
        public void Init(GoalData? data, string container)
        {
            Visible = data.HasValue;
            Container = container;
            if (data.HasValue)
                SetItem(data.Value);
        }

        /// <summary>The goals container's mode the item was shown in (empty when cleared).</summary>
        public string Container { get; private set; }

        /// <summary>The rewards and texts the item shows besides the goal's own (hard and soft currency, coins,
        /// event tokens, season points, the claim button's texts).</summary>
        public int HardCurrency { get; private set; }

        public int SoftCoins { get; private set; }

        public int Coins { get; private set; }

        public int EventTokens { get; private set; }

        public int SeasonSP { get; private set; }

        public string MultipleSeasonSP { get; private set; } = string.Empty;

        public string ClaimRewardButtonText { get; private set; } = string.Empty;

        public string ClaimedText { get; private set; } = string.Empty;

        public void DisplayEventTokens(int quantity)
        {
            EventTokens = quantity;
        }

        public void DisplaySoftCoins(int quantity)
        {
            SoftCoins = quantity;
        }

        public void SetClaimRewardButtonText(string text)
        {
            ClaimRewardButtonText = text;
        }

        public void SetClaimedText(string text)
        {
            ClaimedText = text;
        }

        public void SetHardCurrencyQuantity(int quantity)
        {
            HardCurrency = quantity;
        }

        public void SetMultipleSeasonSPQuantity(string progress)
        {
            MultipleSeasonSP = progress;
        }

        public void SetSeasonSPQuantity(int quantity)
        {
            SeasonSP = quantity;
        }

        public void SetSoftCoinsQuantity(int addCoins)
        {
            Coins = addCoins;
        }

        /// <summary>The list that shows the item.</summary>
        public QuestOrderList UIReference { get; set; }

        public SeasonGoalType goalIntId { get; set; }
    }
}
