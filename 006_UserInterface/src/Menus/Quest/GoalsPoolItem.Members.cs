using UserInterface.Menus.Shared.Goals;

namespace UserInterface.Menus.Quest
{
    partial class GoalsPoolItem
    {
        private int _hardCurrency;
        private int _softCoins;
        private int _eventTokens;
        private int _seasonSP;
        private string _multipleSeasonSP = string.Empty;
        private string _claimRewardButtonText = string.Empty;
        private string _claimedText = string.Empty;

        /// <summary>Takes the list's listeners off the item.</summary>
        public void Destroy()
        {
            btnClaim.TouchTap -= this.Claim;
        }

        /// <summary>Shows a goal in the item (null clears and hides it); container is the goals container's mode.</summary>
        public void Init(GoalData? data, string container)
        {
            Visible = data.HasValue;
            if (data.HasValue)
                SetItem(data.Value);
            SetItemRewards(data ?? default(GoalData), container == EventContainerMode.EVENT.ToString() && data.HasValue && data.Value.IsSpecial);
        }

        public void DisplayEventTokens(int quantity)
        {
            _eventTokens = quantity;
        }

        public void DisplaySoftCoins(int quantity)
        {
            _softCoins = quantity;
        }

        public void SetClaimRewardButtonText(string text)
        {
            _claimRewardButtonText = text;
        }

        public void SetClaimedText(string text)
        {
            _claimedText = text;
        }

        public void SetHardCurrencyQuantity(int quantity)
        {
            _hardCurrency = quantity;
        }

        public void SetMultipleSeasonSPQuantity(string progress)
        {
            _multipleSeasonSP = progress;
        }

        public void SetSeasonSPQuantity(int quantity)
        {
            _seasonSP = quantity;
        }

        public void SetSoftCoinsQuantity(int addCoins)
        {
            _softCoins = addCoins;
        }

        /// <summary>The list that shows the item.</summary>
        public QuestOrderList UIReference { get; set; }

        public SeasonGoalType goalIntId { get; set; }
    }
}
