using System.Collections.Generic;

namespace Game
{
    /// <summary>The player's career: the tier reached and the tiers unlocked (by name).</summary>
    public partial class BBRPlayerProfileData
    {
        public CareerData Career = new CareerData();
        public List<string> UnlockedTiers = new List<string>();

        public class CareerData
        {
            public CurrentTierData CurrentTier = new CurrentTierData();

            public class CurrentTierData
            {
                public DB.Tier tier;
            }
        }
    }
}
