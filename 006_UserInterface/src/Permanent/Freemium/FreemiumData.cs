/*
 * Snapshot of the player's currency counts as previous/current pairs for soft currency, hard
 * currency, level-up coins, promotion tokens and ticket shards, read from a BBRPlayerProfileData.
 * The first constructor sets each pair to the profile value. The second then overrides one pair,
 * chosen by a string, so a change can be animated from the old count to the new one.
 */
using System.Runtime.CompilerServices;
using Game;

namespace UserInterface.Permanent.Freemium
{
    class FreemiumData
    {
        public int previousSC;
        public int currentSC;
        public int previousHC;
        public int currentHC;
        public int previousLevelUpCoins;
        public int currentLevelUpCoins;
        public int previousPromotionTokens;
        public int currentPromotionTokens;
        public int previousTicketShards;
        public int currentTicketShards;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FreemiumData(BBRPlayerProfileData playerProfile)
        {
            SetAllValuesFromProfile(playerProfile);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FreemiumData(BBRPlayerProfileData playerProfile, string currencyType, int previousValue, int currentValue)
        {
            SetAllValuesFromProfile(playerProfile);
            int prevVal = previousValue;
            int currVal = currentValue;
            // Strings matching no case, including null and any ticket-shard key, leave every pair
            // equal to the profile. Example: with softCurrency 100, the call ("softCurrency", 80,
            // 100) gives previousSC 80 and currentSC 100, and all other pairs stay unchanged.
            switch (currencyType)
            {
                case "softCurrency":
                    previousSC = prevVal;
                    currentSC = currVal;
                    break;
                case "hardCurrency":
                    previousHC = prevVal;
                    currentHC = currVal;
                    break;
                case "levelUpCoins":
                    previousLevelUpCoins = prevVal;
                    currentLevelUpCoins = currVal;
                    break;
                case "promotionTokens":
                    previousPromotionTokens = prevVal;
                    currentPromotionTokens = currVal;
                    break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAllValuesFromProfile(BBRPlayerProfileData playerProfile)
        {
            // Previous and current start equal, so a label update from this data alone shows no
            // change.
            previousSC = playerProfile.softCurrency;
            currentSC = playerProfile.softCurrency;
            previousHC = playerProfile.hardCurrency;
            currentHC = playerProfile.hardCurrency;
            previousLevelUpCoins = playerProfile.levelUpCoins;
            currentLevelUpCoins = playerProfile.levelUpCoins;
            previousPromotionTokens = playerProfile.promotionTokens;
            currentPromotionTokens = playerProfile.promotionTokens;
            previousTicketShards = playerProfile.ticketShards;
            currentTicketShards = playerProfile.ticketShards;
        }
    }
}
