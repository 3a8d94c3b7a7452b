/*
 * Bundles the player's three progress bars and four currency balances into one value for the UI.
 */
namespace UserInterface.BridgeTypes
{
    /// <summary>The player's three progressions and the four currencies.</summary>
    public struct GameProgress
    {
        public LevelProgress playerProgress;
        public LevelProgress sponsorProgress;
        public LevelProgress leagueProgress;
        public int softCurrencyAmount;
        public int hardCurrencyAmount;
        public int combatCurrencyAmount;
        public int sponsorCurrencyAmount;

        /// <summary>
        /// Sets every field; a default GameProgress has zero currencies and default LevelProgress
        /// values, and because it is a struct each holder gets its own copy.
        /// </summary>
        public GameProgress(LevelProgress playerProgress, LevelProgress sponsorProgress, LevelProgress leagueProgress,
            int softCurrencyAmount, int hardCurrencyAmount, int combatCurrencyAmount, int sponsorCurrencyAmount)
        {
            this.playerProgress = playerProgress;
            this.sponsorProgress = sponsorProgress;
            this.leagueProgress = leagueProgress;
            this.softCurrencyAmount = softCurrencyAmount;
            this.hardCurrencyAmount = hardCurrencyAmount;
            this.combatCurrencyAmount = combatCurrencyAmount;
            this.sponsorCurrencyAmount = sponsorCurrencyAmount;
        }
    }
}
