using System.Collections.Generic;
using DB;
using Ixtarex.Engine;

namespace UserInterface.Menus.Career
{
    /// <summary>What the career screens ask of the database's tiers and clubs.</summary>
    public static class CareerExtensions
    {
        private static readonly Dictionary<(Tier.ID, int), Star> tierClubsStars = new Dictionary<(Tier.ID, int), Star>();

        public static Tier.ID getId(this Tier tier)
        {
            return tier.m_id;
        }

        /// <summary>The stars won with the club in that slot of the tier (null: none yet).</summary>
        public static Star getTierClubsStarsInfo(this Tier tier, int clubSlot)
        {
            return tierClubsStars.TryGetValue((tier.m_id, clubSlot), out Star star) ? star : null;
        }

        public static void setTierClubsStarsInfo(this Tier tier, int clubSlot, Star star)
        {
            tierClubsStars[(tier.m_id, clubSlot)] = star;
        }

        /// <summary>The career rule of that id (null: none); index is its place in the rule table.</summary>
        public static CareerRule GetCareerRule(this Database database, Constants.CareerRuleID id, out int index)
        {
            index = careerRules.FindIndex(r => r.id == id);
            return index < 0 ? null : careerRules[index];
        }

        /// <summary>The career's rules (the data has no table of them).</summary>
        public static readonly List<CareerRule> careerRules = new List<CareerRule>();

        /// <summary>The tier of that id among all tiers (its tier null when there is none).</summary>
        public static TierInfo getTierFromAll(this Database database, Tier.ID id)
        {
            return new TierInfo { tier = database?.m_tiers.Find(t => t.m_id == id) };
        }

        public class TierInfo
        {
            public Tier tier;
        }

        /// <summary>The id of the club's screen name (NONE when the data has no such club).</summary>
        public static LocId getLocId(this Club.ID clubId)
        {
            Club club = Database.Instance?.m_clubs.Find(c => c.m_id == clubId);
            return club == null || string.IsNullOrEmpty(club.m_screenName) ? LocId.NONE : new LocId(club.m_screenName);
        }
    }
}
